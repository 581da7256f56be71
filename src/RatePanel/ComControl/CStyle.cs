/*
 * Holds process-wide, mutable theme settings as static fields: one font family, fonts created once
 * when the type loads, and colors. ChangedStyle swaps a fixed set of colors between a dark and a
 * light theme and never touches the fonts. Because every field is static, a theme change applies
 * to all readers at once, but it appears only when each control next paints.
 */
using System;
using System.Drawing;

namespace Brivalin.YG.Plugin.Crossing.RatePanel.ComControl
{
    public class CStyle
    {
        /// <summary>
        /// These start values hold until ChangedStyle runs. They differ from the "white" theme; for
        /// instance, BackColor and BackColor2 start Transparent rather than White.
        /// </summary>
        public static Color BorderColor = Color.Silver;
        public static float BorderSize = 1;
        public static Color BackColor = Color.Transparent;
        public static Color BackColor2 = Color.Transparent;
        public static Color BackColor3 = Color.Black;
        public const string FontName = "微软雅黑";
        /// <summary>
        /// Every font here uses FontName, and each Font instance is shared by all readers, so
        /// disposing one would affect every control that draws with it.
        /// </summary>
        public static Font LFont = new Font(FontName, 9);
        public static Color LForeColor = Color.Black;
        public static Font HFont = new Font(FontName, 9);
        public static Color HForeColor = Color.Black;
        public static Font symbolFont1 = new Font(FontName, 7, FontStyle.Bold);
        public static Color symbolForeColor1 = Color.Black;
        public static Font symbolFont2 = new Font(FontName, 9, FontStyle.Bold);
        public static Color symbolForeColor2 = Color.Black;
        public static Font symbolFont = new Font(FontName, 8, FontStyle.Bold);
        public static Color symbolForeColor = Color.Black;
        public static Font mFont = new Font(FontName, 14);
        public static Color mForeColor = Color.Black;
        public static Font iFont = new Font(FontName, 20, FontStyle.Bold);
        public static Font btFont = new Font(FontName, 9);
        public static Color btForeColor = Color.White;
        public static Font atFont = new Font(FontName, 9);
        public static Color atForeColor = Color.White;
        /// <summary>
        /// bFont and aFont are the largest fonts here at 32 point bold; bFont1 below is a 25 point
        /// variant.
        /// </summary>
        public static Font bFont = new Font(FontName, 32, FontStyle.Bold);
        public static Color bForeColor = Color.White;
        public static Font aFont = new Font(FontName, 32, FontStyle.Bold);
        public static Color aForeColor = Color.White;
        public static Font spreadFont = new Font(FontName, 12, FontStyle.Bold);


        public static Font bFont1 = new Font(FontName, 25f, FontStyle.Bold);
        public static Font amountFont = new Font(FontName, 11);
        public static Color amountColor = Color.White;
        /// <summary>
        /// Both themes set these pairs the same way: blue 1E75FE to dark blue 062056, and red
        /// FD3A39 to dark red 840909. Before any ChangedStyle call they run from white to the
        /// system control color.
        /// </summary>
        public static Color startColor = Color.White;
        public static Color endColor = SystemColors.Control;
        public static Color startColor2 = Color.White;
        public static Color endColor2 = SystemColors.Control;
        public static Font btnFont = new Font(FontName, 16, FontStyle.Bold);
        public static Font labelFont = new Font(FontName, 10);
        public static Color labelColor = Color.White;
        public static Font detailedFont = new Font(FontName, 17, FontStyle.Bold);
        public static Color detaildColor = Color.Black;
        public static Color ctBackColor = Color.White;
        public static Font ctFont = new Font(FontName, 9);
        public static Color ctForeColor = Color.Black;
        public static Font celltFont = new Font(FontName, 9);
        public static Color celltForeColor = Color.Black;

        public static Color lBackColor = Color.White;
        public static Font lastestFont = new Font(FontName, 7.5f);
        public static Font lastestPxFont = new Font(FontName, 9f);
        public static Color lastestForeColor = Color.Black;

        /// <summary>
        /// Matches the name case-insensitively, so "Black" selects the dark theme. An unknown name
        /// changes nothing, and a null name throws at ToLower.
        /// </summary>
        public static void ChangedStyle(string color1)
        {
            switch (color1.ToLower())
            {
                // Sets 19 colors. BorderColor, symbolForeColor, btForeColor, atForeColor,
                // bForeColor, aForeColor and amountColor keep their values in both themes.
                case "black":
                    {
                        BackColor2 = Color.Black;
                        // The main background becomes dark gray, while BackColor2 is pure black.
                        BackColor = ColorTranslator.FromHtml("#333333");
                        LForeColor = Color.White;
                        HForeColor = Color.White;
                        symbolForeColor1 = Color.White;
                        symbolForeColor2 = Color.White;
                        startColor = Color.FromArgb(0x1E, 0x75, 0xFE);
                        endColor = Color.FromArgb(0x06, 0x20, 0x56);
                        startColor2 = Color.FromArgb(0xFD, 0x3A, 0x39);
                        endColor2 = Color.FromArgb(0x84, 0x9, 0x9);
                        // BackColor3 is the inverse of the theme: white here, black in the light
                        // theme.
                        BackColor3 = Color.White;
                        labelColor = Color.White;
                        // Transparent backgrounds let the dark parent show through instead of
                        // white blocks.
                        ctBackColor = Color.Transparent;
                        ctForeColor = Color.White;
                        celltForeColor = Color.White;
                        mForeColor = Color.White;
                        lBackColor = Color.Transparent;
                        lastestForeColor = Color.White;
                        detaildColor = Color.White;

                    }
                    break;
                case "white":
                    {
                        // Restores light values for the same 19 colors the dark case sets, so
                        // switching back and forth leaves no dark value behind.
                        BackColor2 = Color.White;
                        BackColor = Color.White;
                        BackColor3 = Color.Black;
                        LForeColor = Color.Black;
                        HForeColor = Color.Black;
                        symbolForeColor1 = Color.Black;
                        symbolForeColor2 = Color.Black;
                        startColor = Color.FromArgb(0x1E, 0x75, 0xFE);
                        endColor = Color.FromArgb(0x06, 0x20, 0x56);
                        startColor2 = Color.FromArgb(0xFD, 0x3A, 0x39);
                        endColor2 = Color.FromArgb(0x84, 0x9, 0x9);
                        labelColor = Color.Black;
                        detaildColor = Color.Black;
                        ctBackColor = Color.White;
                        ctForeColor = Color.Black;
                        celltForeColor = Color.Black;
                        mForeColor = Color.Black;
                        lBackColor = Color.White;
                        lastestForeColor = Color.Black;
                    }
                    break;
            }
        }
    }
}
