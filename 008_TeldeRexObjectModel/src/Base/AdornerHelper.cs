/*
 * Decides from an AdornerType whether an element may be resized at all, in width, or in height.
 * VDuos allows height only, HDuos width only, Quatro and Octos both axes, and None neither.
 */
using System;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.ObjectModel.Base
{
    public static class AdornerHelper
    {
		public static Boolean CanResize(AdornerType adorner)
		{
            switch (adorner)
            {
                // Any value not listed below counts as resizable here, while CanResizeWidth and
                // CanResizeHeight return false for it.
                default:
                    return true;
                case AdornerType.None:
                    return false;
                case AdornerType.Quatro:
                case AdornerType.Octos:
                case AdornerType.HDuos:
                case AdornerType.VDuos:
                    return true;
            }
		}

		public static Boolean CanResizeWidth(AdornerType adorner)
		{

			switch (adorner)
			{
				default:
					return false;
				case AdornerType.None:
				case AdornerType.VDuos:
					return false;
				case AdornerType.Quatro:
				case AdornerType.Octos:
				case AdornerType.HDuos:
					return true;
			}
		}

		public static Boolean CanResizeHeight(AdornerType adorner)
		{
			switch (adorner)
			{
				default:
					return false;
				case AdornerType.None:
				case AdornerType.HDuos:
					return false;
				case AdornerType.Quatro:
				case AdornerType.Octos:
				case AdornerType.VDuos:
					return true;
			}
		}
    }
}
