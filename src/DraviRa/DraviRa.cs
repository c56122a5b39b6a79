/*
 * An enum of two JSON kinds, and static shared settings: languages, resolutions, banner method and
 * position, orientation, and a loaded flag.
 */
using UnityEngine;

namespace DraviRa
{
	public enum TypeJson
	{
		ProjectInfo,
		BuildParams
	}	

	static class CyvoDex
	{
        public static string[] availableLanguages;

        public static string[] resolutions;

        public static string bannerMethod;

        public struct banPos
        {
            public string x;

            public string y;
        };

        public static banPos bannerPosition;

        public static string orientation;

        public static bool _loaded;
	} 
}
