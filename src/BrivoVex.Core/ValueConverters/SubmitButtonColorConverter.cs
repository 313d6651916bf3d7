/*
 * Maps a boolean to a button colour for binding: false gives grey RGB(130,130,130) and true gives
 * green RGB(53,124,14).
 */
using System;
using System.Drawing;
using System.Globalization;
using MvvmCross.Plugin.Color;

namespace BrivoVex.Core.ValueConverters
{
	public class SubmitButtonColorConverter : MvxColorValueConverter<bool>
    {
        protected override Color Convert(bool value, object parameter, CultureInfo culture)
        {
			if (!value)
				return Color.FromArgb(130, 130, 130);
			else
				return Color.FromArgb(53, 124, 14);
        }
    }
}
