/*
 * Static tables read by CoreParameterSync: pipeline display-name fragments, groups of module names
 * whose core parameters are kept in step, and scenario-path exclusions keyed by group index.
 */
using System.Collections.Generic;

namespace ChromatixExtension
{
    public static class Constants
    {
        public static List<string> Pipelines = new List<string>() { "IFE", "IPE", "BPS" };

        public static List<List<string>> CoreParameters = new List<List<string>>() { new List<string>() { "Linearization", "BLS", } };

        public static Dictionary<int, List<string>> CoreParameterExclusion = new Dictionary<int, List<string>>() { { 0, new List<string>() { "Video", "Preview" } } };


    }
}
