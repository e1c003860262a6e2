// Stand-in for the data types of the outside AWB simulation wrapper library (AWBSimulationWrapper):
// only the types and fields that ChromatixFramework, AWB and Simulation use.
using System;

namespace AWBSimulationWrapper
{
    public static class Constants
    {
        public const string AWB_DLL_NAME = "AWBAlgorithm.dll";
        public const string AWB_SIM_WRAPPER_DLL_NAME = "AWBSimulationWrapper.dll";
        public const int AWBAlgoExternalInputSize = 3;
        public const int AWBAlgoCustomizedSAOutputSize = 10;
    }

    public class AWBSimulationInterfaceVersion
    {
        public int majorVersion;
        public int minorVersion;
    }

    public struct AWBPoint
    {
        public float rg;
        public float bg;
    }

    public class AWBSimulationOutput
    {
        public float rGain;
        public float gGain;
        public float bGain;
        public uint cct;
    }

    public class AWBAlgoExposureInformation
    {
        public float luxIndex;
        public int iso;
        public ulong exposureTime;
    }

    public static class AWBAlgoExposureInformationFactory
    {
        public static object CreateInstance(AWBSimulationInterfaceVersion version, float lux, int iso, ulong exposure)
        {
            return new AWBAlgoExposureInformation { luxIndex = lux, iso = iso, exposureTime = exposure };
        }
    }

    public class StatsBayerGridChannelInfo
    {
        public uint RSum;
        public uint BSum;
        public uint GRSum;
        public uint GBSum;
        public ushort RCount;
        public ushort BCount;
        public ushort GRCount;
        public ushort GBCount;
    }

    public class StatsBayerGrid
    {
        public uint horizontalRegionCount;
        public uint verticalRegionCount;
        public uint totalRegionCount;
        public ushort bitDepth;
        public uint numValidRegions;
        public uint regionWidth;
        public uint regionHeight;
        public uint flags;
        public StatsBayerGridChannelInfo[] channelData;
    }

    public struct StatsRectangle
    {
        public uint left;
        public uint top;
        public uint width;
        public uint height;
    }

    public struct StatsFace
    {
        public StatsRectangle roi;
    }

    public class StatsFaceInformation
    {
        public uint faceCount;
        public StatsFace[] face = new StatsFace[10];
    }

    public class StatsWindowInfo
    {
        public StatsRectangle cropWindow;
    }

    public enum AWBAlgoFlashType
    {
        AWBAlgoFlashTorch,
        AWBAlgoFlashLCD
    }

    public enum AWBAlgoFlashState
    {
        AWBAlgoFlashStateOff,
        AWBAlgoFlashStateOn,
        AWBAlgoFlashTorchOn
    }

    public class AWBAlgoFlashInformation
    {
        public float bIsTorch;
        public AWBAlgoFlashState flashState;
        public float LEDRGRatio;
        public float LEDBGRatio;
        public float LEDInfluenceRatio;
    }

    public class AWBFlashSimulationInfo
    {
        public bool flashSimEnable;
        public AWBPoint LEDOffPoint;
        public float LEDOffCCT;
    }

    public class AWBAlgoExternalInformation
    {
        public float[] inputData = new float[Constants.AWBAlgoExternalInputSize];
    }

    public class AWBAlgoCustomizedSAInformation
    {
        public uint customizedSACount;
        public AWBPoint[] decisionPoint = new AWBPoint[Constants.AWBAlgoCustomizedSAOutputSize];
        public float[] confidence = new float[Constants.AWBAlgoCustomizedSAOutputSize];
        public uint[] SAID = new uint[Constants.AWBAlgoCustomizedSAOutputSize];
        public uint[] SASubID = new uint[Constants.AWBAlgoCustomizedSAOutputSize];
        public float[] weight = new float[Constants.AWBAlgoCustomizedSAOutputSize];
    }
}
