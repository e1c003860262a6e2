@echo off
rem Stand-in for CAFScanTestInfMicro.bat, the device script that CAFScan's Run buttons start. The real script
rem drives the camera of an attached device and leaves CAFScanTest.log for CAFScan to read.
rem No device is reached here: it writes nothing and ends as a script that found no device.
echo CAFScanTestInfMicro.bat: no device attached.
exit /b 1
