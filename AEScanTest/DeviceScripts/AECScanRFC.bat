@echo off
rem Stand-in for AECScanRFC.bat, the device script that AEScanTest's Run Test starts. The real script
rem drives the camera of an attached device and leaves camera\AE_Scan.csv for AEScanTest to read.
rem No device is reached here: it writes nothing and ends as a script that found no device.
echo AECScanRFC.bat: no device attached.
exit /b 1
