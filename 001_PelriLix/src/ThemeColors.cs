/*
 * Reads the system Highlight color, and for some schemes the Control color, to work out which
 * Windows color scheme is active, then returns a ColorGroup of four fixed colors for that scheme.
 * Detection is one ordered if/else chain over SystemColors, so the first branch that matches
 * decides the scheme and later branches are not tested. The chosen enum value then drives a switch
 * that builds the ColorGroup. Nothing is kept between calls, so each call reads SystemColors again
 * and sees any change of scheme.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

namespace PelriLix
{
    /// <summary>
    /// Has only a static method and a nested enum, so nothing needs to be created before
    /// GetColorGroup is called.
    /// </summary>
    public class ThemeColors
    {
        /// <summary>
        /// Lists every scheme the detection chain can report. Unknown is the starting value and
        /// stays set when no branch matches.
        /// </summary>
        public enum themeType
        {
            /// <summary>
            /// Unknown has no case of its own in the switch, so it goes to the default case.
            /// </summary>
            Unknown,

            Classic,
            Standard,
            Lilac,
            Brick,
            Desert,
            Eggplant,
            HighContrast1,
            HighContrast2,
            HighContrastBlack,
            HighContrastWhite,
            Maple,
            Marine,
            Plum,
            Pumpkin,
            RainyDay,
            RedWhiteBlue,
            Rose,
            Slate,
            Spruce,
            Storm,
            Teal,
            Wheat,
            XPBlue,
            XPOliveGreen,
            XPSilver
        }


        /// <summary>
        /// Each detection branch compares packed 32-bit ARGB values from ToArgb rather than
        /// comparing Color objects. Color equality also checks whether a color is a named system
        /// color, so SystemColors.Highlight would never equal a plain Color.FromArgb with the same
        /// channels. Several schemes share a Highlight value and are told apart only by Control:
        /// (0,0,128) for Classic and Marine; (0,128,128) for Desert, Plum and Teal; (128,0,128) for
        /// HighContrastBlack, Pumpkin, Storm and the second branch that yields Spruce. A shared
        /// Highlight with any other Control leaves the result Unknown.
        /// </summary>
        public static ColorGroup GetColorGroup()
        {
            // The switch always assigns this, because the default case covers every value that has
            // no case of its own. The method therefore never returns null.
            ColorGroup colorGroup = null;
            // Branch order matters. Classic is tested first but needs Control to differ from
            // (136,192,184). So a Highlight of (0,0,128) with Control (136,192,184) fails the
            // Classic branch and every branch after it until it reaches the Marine branch.
            themeType thmType = themeType.Unknown;

            // Determine the current theme
            if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 0, 0, 128).ToArgb()) && (SystemColors.Control.ToArgb() != Color.FromArgb(255, 136, 192, 184).ToArgb()))
                thmType = themeType.Classic;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 10, 36, 106).ToArgb())
                thmType = themeType.Standard;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 90, 78, 177).ToArgb())
                thmType = themeType.Lilac;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 141, 137, 97).ToArgb())
                thmType = themeType.Brick;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 0, 128, 128).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 213, 204, 187).ToArgb()))
                thmType = themeType.Desert;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 88, 128, 120).ToArgb())
                thmType = themeType.Eggplant;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 0, 128, 0).ToArgb())
                thmType = themeType.HighContrast1;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 0, 0, 255).ToArgb())
                thmType = themeType.HighContrast2;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 128, 0, 128).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 0, 0, 0).ToArgb()))
                thmType = themeType.HighContrastBlack;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 0, 0, 0).ToArgb())
                thmType = themeType.HighContrastWhite;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 198, 166, 70).ToArgb())
                thmType = themeType.Maple;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 0, 0, 128).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 136, 192, 184).ToArgb()))
                thmType = themeType.Marine;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 0, 128, 128).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 168, 152, 144).ToArgb()))
                thmType = themeType.Plum;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 128, 0, 128).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 236, 213, 157).ToArgb()))
                thmType = themeType.Pumpkin;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 79, 101, 125).ToArgb())
                thmType = themeType.RainyDay;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 128, 0, 0).ToArgb())
                thmType = themeType.RedWhiteBlue;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 160, 96, 112).ToArgb())
                thmType = themeType.Rose;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 85, 128, 151).ToArgb())
                thmType = themeType.Slate;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 89, 151, 100).ToArgb())
                thmType = themeType.Spruce;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 128, 0, 128).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 162, 200, 169).ToArgb()))
                thmType = themeType.Spruce;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 128, 0, 128).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 192, 192, 192).ToArgb()))
                thmType = themeType.Storm;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 0, 128, 128).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 192, 192, 192).ToArgb()))
                thmType = themeType.Teal;

            else if ((SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 128, 128, 0).ToArgb()) && (SystemColors.Control.ToArgb() == Color.FromArgb(255, 222, 222, 160).ToArgb()))
                thmType = themeType.Wheat;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 49, 106, 197).ToArgb())
                thmType = themeType.XPBlue;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 147, 160, 112).ToArgb())
                thmType = themeType.XPOliveGreen;

            else if (SystemColors.Highlight.ToArgb() == Color.FromArgb(255, 178, 180, 191).ToArgb())
                thmType = themeType.XPSilver;

            // Now use the theme
            switch (thmType)
            {
                // Every case passes four colors built with the three-argument FromArgb, so each
                // has alpha 255. In most cases the fourth color equals the Highlight value that
                // detection tested for that scheme, here (0,0,128).
                case themeType.Classic:
                    colorGroup = new ColorGroup(Color.FromArgb(246, 246, 246), Color.FromArgb(202, 202, 202), Color.FromArgb(173, 173, 209), Color.FromArgb(0, 0, 128));
                    break;

                case themeType.Standard:
                    colorGroup = new ColorGroup(Color.FromArgb(249, 248, 247), Color.FromArgb(219, 216, 209), Color.FromArgb(182, 189, 210), Color.FromArgb(10, 36, 106));
                    break;

                case themeType.Lilac:
                    colorGroup = new ColorGroup(Color.FromArgb(243, 243, 250), Color.FromArgb(187, 182, 223), Color.FromArgb(215, 212, 236), Color.FromArgb(90, 78, 177));
                    break;

                case themeType.Brick:
                    colorGroup = new ColorGroup(Color.FromArgb(246, 246, 242), Color.FromArgb(204, 202, 180), Color.FromArgb(231, 231, 223), Color.FromArgb(141, 137, 97));
                    break;

                case themeType.Desert:
                    colorGroup = new ColorGroup(Color.FromArgb(249, 248, 245), Color.FromArgb(220, 212, 198), Color.FromArgb(162, 197, 197), Color.FromArgb(0, 128, 128));
                    break;

                case themeType.Eggplant:
                    colorGroup = new ColorGroup(Color.FromArgb(239, 244, 243), Color.FromArgb(162, 189, 182), Color.FromArgb(205, 217, 215), Color.FromArgb(88, 128, 120));
                    break;

                // In the high-contrast cases the first two colors are equal, black here. In the
                // light-scheme cases the first color is higher than the second in each channel.
                case themeType.HighContrast1:
                    colorGroup = new ColorGroup(Color.FromArgb(0, 0, 0), Color.FromArgb(0, 0, 0), Color.FromArgb(0, 128, 0), Color.FromArgb(255, 255, 255));
                    break;

                case themeType.HighContrast2:
                    colorGroup = new ColorGroup(Color.FromArgb(0, 0, 0), Color.FromArgb(0, 0, 0), Color.FromArgb(56, 56, 116), Color.FromArgb(11, 111, 255));
                    break;

                case themeType.HighContrastBlack:
                    colorGroup = new ColorGroup(Color.FromArgb(0, 0, 0), Color.FromArgb(0, 0, 0), Color.FromArgb(128, 0, 128), Color.FromArgb(255, 255, 255));
                    break;

                // HighContrastWhite reverses the high-contrast pattern: the first two colors are
                // white and the last two are black.
                case themeType.HighContrastWhite:
                    colorGroup = new ColorGroup(Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(0, 0, 0), Color.FromArgb(0, 0, 0));
                    break;

                case themeType.Maple:
                    colorGroup = new ColorGroup(Color.FromArgb(251, 249, 243), Color.FromArgb(234, 222, 187), Color.FromArgb(253, 252, 248), Color.FromArgb(198, 166, 70));
                    break;

                // Marine has the same fourth color as Classic, so the Control test during
                // detection is the only thing that separates the two.
                case themeType.Marine:
                    colorGroup = new ColorGroup(Color.FromArgb(191, 219, 211), Color.FromArgb(130, 187, 179), Color.FromArgb(140, 157, 190), Color.FromArgb(0, 0, 128));
                    break;

                case themeType.Plum:
                    colorGroup = new ColorGroup(Color.FromArgb(209, 200, 192), Color.FromArgb(176, 161, 153), Color.FromArgb(164, 193, 187), Color.FromArgb(0, 128, 128));
                    break;

                case themeType.Pumpkin:
                    colorGroup = new ColorGroup(Color.FromArgb(252, 249, 241), Color.FromArgb(239, 220, 173), Color.FromArgb(217, 179, 217), Color.FromArgb(128, 0, 128));
                    break;

                case themeType.RainyDay:
                    colorGroup = new ColorGroup(Color.FromArgb(237, 249, 244), Color.FromArgb(151, 170, 190), Color.FromArgb(202, 209, 216), Color.FromArgb(79, 101, 125));
                    break;
                // RedWhiteBlue, Storm and Teal use the same first two colors as Classic,
                // (246,246,246) and (202,202,202). They differ only in the last two.
                case themeType.RedWhiteBlue:
                    colorGroup = new ColorGroup(Color.FromArgb(246, 246, 246), Color.FromArgb(202, 202, 202), Color.FromArgb(206, 170, 170), Color.FromArgb(128, 0, 0));
                    break;

                case themeType.Rose:
                    colorGroup = new ColorGroup(Color.FromArgb(248, 244, 245), Color.FromArgb(215, 188, 195), Color.FromArgb(233, 219, 233), Color.FromArgb(159, 96, 112));
                    break;

                case themeType.Slate:
                    colorGroup = new ColorGroup(Color.FromArgb(241, 245, 247), Color.FromArgb(173, 197, 209), Color.FromArgb(212, 223, 229), Color.FromArgb(85, 128, 151));
                    break;

                // Two detection branches lead here: Highlight (89,151,100), or Highlight
                // (128,0,128) with Control (162,200,169). Both get this same group.
                case themeType.Spruce:
                    colorGroup = new ColorGroup(Color.FromArgb(242, 247, 243), Color.FromArgb(177, 209, 183), Color.FromArgb(219, 233, 222), Color.FromArgb(89, 151, 100));
                    break;

                case themeType.Storm:
                    colorGroup = new ColorGroup(Color.FromArgb(246, 246, 246), Color.FromArgb(202, 202, 202), Color.FromArgb(205, 169, 205), Color.FromArgb(120, 0, 128));
                    break;

                case themeType.Teal:
                    colorGroup = new ColorGroup(Color.FromArgb(246, 246, 246), Color.FromArgb(202, 202, 202), Color.FromArgb(213, 234, 234), Color.FromArgb(0, 128, 128));
                    break;

                case themeType.Wheat:
                    colorGroup = new ColorGroup(Color.FromArgb(250, 250, 241), Color.FromArgb(227, 227, 176), Color.FromArgb(198, 198, 163), Color.FromArgb(128, 128, 0));
                    break;

                case themeType.XPBlue:
                    colorGroup = new ColorGroup(Color.FromArgb(252, 252, 249), Color.FromArgb(239, 237, 222), Color.FromArgb(193, 210, 238), Color.FromArgb(49, 106, 197));
                    break;

                case themeType.XPOliveGreen:
                    colorGroup = new ColorGroup(Color.FromArgb(252, 252, 249), Color.FromArgb(239, 237, 222), Color.FromArgb(206, 209, 195), Color.FromArgb(147, 160, 112));
                    break;

                case themeType.XPSilver:
                    colorGroup = new ColorGroup(Color.FromArgb(251, 250, 251), Color.FromArgb(229, 228, 232), Color.FromArgb(199, 199, 202), Color.FromArgb(178, 180, 191));
                    break;

                // Unknown reaches this case. It repeats the Classic colors exactly, so an
                // unrecognised scheme gets the same group as Classic.
                default:
                    colorGroup = new ColorGroup(Color.FromArgb(246, 246, 246), Color.FromArgb(202, 202, 202), Color.FromArgb(173, 173, 209), Color.FromArgb(0, 0, 128));
                    break;
            }

            // A new ColorGroup is built on every call, so two calls never return the same
            // instance.
            return colorGroup;
        }

    } // End ThemeColors class
} // End namespace PelriLix
