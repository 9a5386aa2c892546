/*
 * Builds the shell's visual theme once at start-up. Load switches off the default styles of
 * ThemeService.Default, keeps that service's Theme in a static field and registers an image
 * resource type on it, then calls LoadStylesCore. LoadStylesCore constructs named style objects as
 * nested initializers of colours, borders, glows and corners, and hands each one to the theme
 * through the single AddStyle wrapper. Several locals are built once and reused by more than one
 * style, so editing one of them changes every style that takes it. Load must run first, because
 * AddStyle writes through the theme field that only Load assigns.
 */
using System;
using System.Drawing;
using System.Linq;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Concert.Shell
{
    /// <summary>
    /// Static holder for the theme set-up. Its only state is the theme reference, and Load is its
    /// only public member.
    /// </summary>
    public static class ThemeLoader
    {
        /// <summary>
        /// Theme that every AddStyle call writes into. It stays null until Load assigns it, so
        /// reaching AddStyle or LoadStylesCore any earlier would throw a NullReferenceException at
        /// the theme.AddStyle call.
        /// </summary>
        private static Theme theme;

        /// <summary>
        /// Entry point for the whole theme. The steps run in a fixed order: configure the service,
        /// capture its Theme, attach image resources, then add styles, so every style lands in the
        /// Theme captured here. Nothing here prevents a second call. A second call would capture
        /// ThemeService.Default.Theme again and hand every style below to it once more, and how a
        /// repeated Name is treated is up to Theme.AddStyle.
        /// </summary>
        public static void Load()
        {
            // Set before the Theme is read and before any style is added, so the flag is already
            // off by the time this code reads the Theme and starts filling it with its own styles.
            ThemeService.Default.IncludeDefaultStyles = false;
            // Stores the Theme returned by the default service in the static field that AddStyle
            // uses, so all later style registration goes to this one object.
            theme = ThemeService.Default.Theme;
            // Registers the Properties.Resources type of VeldaBex.Concert.Static as an image
            // resource on the theme, before any style is added.
            theme.AddImageResource(typeof(VeldaBex.Concert.Static.Properties.Resources));

            // Runs only after theme has been assigned above. Moving this call ahead of that
            // assignment would make the first AddStyle throw.
            LoadStylesCore();
        }

        /// <summary>
        /// Declared without an access modifier, so it is private and reachable only through Load.
        /// It builds each style in one pass and registers it as soon as it is complete. Shared
        /// locals such as foreColor, blueColor, buttonStyle, menuStyle, gridForeColor and
        /// tabButtonStyle are declared just before the first style that needs them, so any later
        /// style that uses one must stay below its declaration.
        /// </summary>
        static void LoadStylesCore()
        {
            // Dark text colour 51,51,51, fully opaque because the three-argument FromArgb sets
            // alpha to 255. It is the text and arrow colour of the Button style's Normal, Hovering
            // and Pressed states. The ToolStrip LabelColor and the TreeView TextColor (0x33 is 51)
            // repeat the same value as literals, so changing foreColor alone does not move them.
            Color foreColor = Color.FromArgb(51, 51, 51);

            // Form background given in hex: 0x5B, 0x61, 0x60 is red 91, green 97, blue 96, opaque.
            AddStyle(new FormStyle
            {
                Name = "ShellForm",
                BackgroundColor = Color.FromArgb(0x5B, 0x61, 0x60)
            });

            // Holds 0x9d, 0xa0, 0xa9, that is 157,160,169. It is reused as the outer border of the
            // GridView and ErrorGridView styles and as the whole background of ReportChartBorder,
            // so one change here moves all three.
            Color blueColor = Color.FromArgb(0x9d, 0xa0, 0xa9);

            // Main button style, kept in a local because ToolStrip reuses it as its ButtonStyle
            // and SearchControl borrows its normal-state BandColor. All four CornerParts flags are
            // OR-ed together, so every corner is rounded with radius 3, with a shadow. The suite
            // sets eight states. Normal and Hovering share background and south glow, and Hovering
            // adds a white BrightColor and a NorthSouth glow. Disabled and DisabledChecked are
            // identical greys with text 154,154,154. The three checked states share 0xFF,0xBB,0x33
            // (255,187,51) with white text and set no ShadowColor.
            ButtonStyle buttonStyle
                = new ButtonStyle
                {
                    Name = "Button",
                    CornerStyle = new CornerStyle
                    {
                        CornerParts = CornerParts.TopLeft
                        | CornerParts.TopRight
                        | CornerParts.BottomLeft
                        | CornerParts.BottomRight,
                        CornerRadius = 3,
                        HasShadow = true
                    },
                    ColorSuite = new StyleColorSuite
                    {
                        NormalColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(0xBD, 0xE2, 0xFC),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(0xA3, 0xCF, 0xFA),
                                SouthGradientEndColor = Color.FromArgb(0xA3, 0xCF, 0xFA),
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(80, 71, 118, 162),
                                InnerBorderColor = Color.FromArgb(128, Color.White)
                            },
                            TextColor = foreColor,
                            ShadowColor = Color.FromArgb(64, Color.DimGray),
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = foreColor
                            }
                        },
                        HoveringColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(0xBD, 0xE2, 0xFC),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(0xA3, 0xCF, 0xFA),
                                SouthGradientEndColor = Color.FromArgb(0xA3, 0xCF, 0xFA),
                                BrightColor = Color.White,
                                GlowType = GlowType.NorthSouth
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(80, 71, 118, 162),
                                InnerBorderColor = Color.FromArgb(128, Color.White)
                            },
                            TextColor= foreColor,
                            ShadowColor = Color.FromArgb(64, Color.DimGray),
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = foreColor
                            }
                        },
                        PressedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(238, 247, 255),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(193, 255, 255),
                                SouthGradientEndColor = Color.FromArgb(193, 255, 255),
                                GlowType = GlowType.NorthSouth,
                                BrightColor = Color.White
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(125, 180, 232),
                                InnerBorderColor = Color.FromArgb(154, Color.White)
                            },
                            ShadowColor = Color.FromArgb(64, Color.DimGray),
                            TextColor = foreColor,
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = foreColor
                            }
                        },
                        DisabledColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(0xE9, 0xE9, 0xE9),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(208, 208, 208),
                                SouthGradientEndColor = Color.FromArgb(208, 208, 208)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(154, 136, 136, 136),
                                InnerBorderColor = Color.FromArgb(154, Color.White)
                            },
                            ShadowColor = Color.FromArgb(64, Color.DimGray),
                            TextColor = Color.FromArgb(154, 154, 154),
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.FromArgb(154, 154, 154)
                            }
                        },
                        DisabledCheckedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(0xE9, 0xE9, 0xE9),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(208, 208, 208),
                                SouthGradientEndColor = Color.FromArgb(208, 208, 208)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(154, 136, 136, 136),
                                InnerBorderColor = Color.FromArgb(154, Color.White)
                            },
                            ShadowColor = Color.FromArgb(64, Color.DimGray),
                            TextColor = Color.FromArgb(154, 154, 154),
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.FromArgb(154, 154, 154)
                            }
                        },
                        CheckedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(0xFF, 0xBB, 0x33),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(245, 168, 15),
                                SouthGradientEndColor = Color.FromArgb(245, 168, 15)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(200, 136, 136, 136),
                                InnerBorderColor = Color.FromArgb(154, Color.White)
                            },
                            TextColor = Color.White,
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.White
                            }
                        },
                        PressedCheckedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(0xFF, 0xBB, 0x33),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(245, 168, 15),
                                SouthGradientEndColor = Color.FromArgb(245, 168, 15)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(200, 136, 136, 136),
                                InnerBorderColor = Color.FromArgb(154, Color.White)
                            },
                            TextColor = Color.White,
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.White
                            }
                        },
                        HoveringCheckedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(0xFF, 0xBB, 0x33),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(245, 168, 15),
                                SouthGradientEndColor = Color.FromArgb(245, 168, 15),
                                GlowType = GlowType.NorthSouth,
                                BrightColor = Color.White
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(200, 136, 136, 136),
                                InnerBorderColor = Color.FromArgb(154, Color.White)
                            },
                            TextColor = Color.White,
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.White
                            }
                        }
                    }
                };
            // Registered under the name Button. In the initializer above, the four-argument
            // FromArgb calls put alpha first. FromArgb(80, 71, 118, 162) is red 71, green 118,
            // blue 162 at alpha 80 of 255, about 31% opaque. FromArgb(64, Color.DimGray) keeps
            // DimGray's channels at alpha 64, a quarter of full opacity, for the shadows.
            AddStyle(buttonStyle);

            // Dashboard splitter on a 248,248,248 container. NormalStyle and HoveringStyle both
            // set 230,230,230, so the two states do not differ in colour here.
            AddStyle(new SplitContainerStyle
            {
                Name = "DashboardSplitContainer",
                BackgroundColor = Color.FromArgb(248, 248, 248),
                NormalStyle = new StyleColor
                {
                    BackgroundColor = Color.FromArgb(230, 230, 230)
                },
                HoveringStyle = new StyleColor
                {
                    BackgroundColor = Color.FromArgb(230, 230, 230)
                }
            });

            // Only the background is set (0xe8,0xeb,0xf1, that is 232,235,241). No Normal or
            // Hovering style is given, so SplitContainerStyle's behaviour for unset states
            // applies.
            AddStyle(new SplitContainerStyle
            {
                Name = "MainSplitContainer",
                BackgroundColor = Color.FromArgb(0xe8, 0xeb, 0xf1)
            });


            // Default tree view with background 0xe4,0xe6,0xeb (228,230,235) and text 0x33 (51,
            // the same value as foreColor). Selected nodes get 0xa4,0xc6,0xe7 (164,198,231) with
            // white text. The hover selection uses white at alpha 170 of 255, about two-thirds
            // opaque, with the normal dark text.
            AddStyle(new TreeViewStyle
            {
                Name = "TreeView",
                BackgroundColor = Color.FromArgb(0xe4, 0xe6, 0xeb),
                TextColor = Color.FromArgb(0x33, 0x33, 0x33),
                SelectionStyle = new RoundStyleColor
                {
                    StyleColor = new StyleColor
                    {
                        BackgroundColor = Color.FromArgb(0xa4, 0xc6, 0xe7),
                        TextColor = Color.White
                    }
                },
                HoveringSelectionStyle = new RoundStyleColor
                {
                    StyleColor = new StyleColor
                    {
                        BackgroundColor = Color.FromArgb(170, Color.White),
                        TextColor = Color.FromArgb(0x33, 0x33, 0x33)
                    }
                }
            });

            // Matches the TreeView style above in every property except BackgroundColor, which is
            // opaque white. An edit to the selection or hover colours has to be made in both.
            AddStyle(new TreeViewStyle
            {
                Name = "WhiteBackColorTreeView",
                BackgroundColor = Color.White,
                TextColor = Color.FromArgb(0x33, 0x33, 0x33),
                SelectionStyle = new RoundStyleColor
                {
                    StyleColor = new StyleColor
                    {
                        BackgroundColor =Color.FromArgb(0xa4, 0xc6, 0xe7),
                        TextColor = Color.White
                    }
                },
                HoveringSelectionStyle = new RoundStyleColor
                {
                    StyleColor = new StyleColor
                    {
                        BackgroundColor = Color.FromArgb(170, Color.White),
                        TextColor = Color.FromArgb(0x33, 0x33, 0x33)
                    }
                }
            });

            // Context menu style, kept in a local because ToolStrip below reuses it as its
            // MenuStyle. Its LinedBorder, its single separator and its disabled item text all use
            // 160,160,160. The selection fills 51,153,255 with white text.
            MenuStyle menuStyle = new MenuStyle
            {
                Name = "ContextMenu",
                BackgroundColor = Color.FromArgb(240, 240, 240),
                BandColor = new BandColor
                {
                    BorderStyle = BorderStyle.LinedBorder,
                    OuterBorderColor = Color.FromArgb(160, 160, 160)
                },
                MenuItemStyle = new StyleColor
                {
                    TextColor = Color.Black
                },
                DisabledMenuItemStyle = new StyleColor
                {
                    TextColor = Color.FromArgb(160, 160, 160)
                },
                SelectionStyle = new RoundStyleColor
                {
                    StyleColor = new StyleColor
                    {
                        BackgroundColor = Color.FromArgb(51, 153, 255),
                        TextColor = Color.White
                    }
                },
                SeparatorColor = new SeparatorColor
                {
                    DarkColor = Color.FromArgb(160, 160, 160),
                    SeparatorType = SeparatorType.Single  
                }
            };

            // Registered under ContextMenu. The same menuStyle is then passed to ToolStrip, so
            // both take their settings from this one initializer.
            AddStyle(menuStyle);

            // Tool strip assembled from earlier pieces: buttons come from buttonStyle and
            // drop-down menus from menuStyle, so it picks up any edit to those initializers. The
            // separator's dark and light colours are both 0xa9,0xac,0xb1 (169,172,177). LabelColor
            // repeats foreColor's 51,51,51 as a literal rather than using the variable.
            AddStyle(new ToolStripStyle
            {
                Name = "ToolStrip",
                BackgroundStyleColor = new StyleColor { BackgroundColor = Color.White },
                ButtonStyle = buttonStyle,
                SeparatorColor = new SeparatorColor
                {
                    SeparatorType = SeparatorType.Single,
                    DarkColor = Color.FromArgb(0xa9, 0xac, 0xb1),
                    LightColor = Color.FromArgb(0xa9, 0xac, 0xb1)
                },
                MenuStyle = menuStyle,
                LabelColor = Color.FromArgb(51, 51, 51)
            });

            // Grey 102,102,102, the text colour of the six non-disabled GridView column states.
            // The two disabled states use 184,184,184 instead. The column arrow colours and the
            // group header text in the same style repeat 102 as literals.
            Color gridForeColor = Color.FromArgb(102, 102, 102);
            // Main grid style, kept in a local until registration. Rows alternate between
            // 248,248,248 and white inside a LinedBorder drawn in blueColor. ColumnStyle is an
            // unnamed ButtonStyle that exists only inside this grid style and covers eight header
            // states. SelectionStyle sets a background and border but no TextColor. GroupStyle
            // rounds all four corners with radius 9.
            GridViewStyle gridViewStyle = new GridViewStyle
            {
                Name = "GridView",
                BackgroundColor = Color.White,
                RowColor = Color.FromArgb(248, 248, 248),
                AlternationRowColor = Color.White,
                BandColor = new BandColor { BorderStyle = BorderStyle.LinedBorder, OuterBorderColor = blueColor },
                ColumnStyle = new ButtonStyle
                {
                    ColorSuite = new StyleColorSuite
                    {
                        NormalColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(245, 245, 245),
                            GlowColor = new GlowColor
                            {
                                NorthGradientBeginColor = Color.White,
                                SouthGradientBeginColor = Color.FromArgb(235, 235, 235)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                InnerBorderColor = Color.FromArgb(100, Color.White),
                                OuterBorderColor = Color.FromArgb(228, 228, 228)
                            },
                            TextColor = gridForeColor
                        },
                        HoveringColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(234, 245, 255),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(211, 234, 255),
                                SouthGradientEndColor = Color.FromArgb(211, 234, 255),
                                GlowType = GlowType.NorthSouth,
                                BrightColor = Color.FromArgb(230, 242, 252, 255)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                InnerBorderColor = Color.FromArgb(100, Color.White),
                                OuterBorderColor = Color.FromArgb(228, 228, 228)
                            },
                            TextColor = gridForeColor
                        },
                        CheckedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(240, 248, 254),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(211, 234, 255),
                                SouthGradientEndColor = Color.FromArgb(211, 234, 255)                                
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                InnerBorderColor = Color.FromArgb(100, Color.White),
                                OuterBorderColor = Color.FromArgb(228, 228, 228)
                            },
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.FromArgb(102, 102, 102)
                            },
                            TextColor = gridForeColor
                        },
                        PressedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(240, 248, 254),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(211, 234, 255),
                                SouthGradientEndColor = Color.FromArgb(211, 234, 255),
                                GlowType = GlowType.NorthSouth,
                                BrightColor = Color.FromArgb(230, 242, 252, 255)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                InnerBorderColor = Color.FromArgb(100, Color.White),
                                OuterBorderColor = Color.FromArgb(228, 228, 228)
                            },
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.FromArgb(102, 102, 102)
                            },
                            TextColor = gridForeColor
                        },
                        PressedCheckedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(240, 248, 254),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(211, 234, 255),
                                SouthGradientEndColor = Color.FromArgb(211, 234, 255),
                                GlowType = GlowType.NorthSouth,
                                BrightColor = Color.FromArgb(230, 242, 252, 255)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                InnerBorderColor = Color.FromArgb(100, Color.White),
                                OuterBorderColor = Color.FromArgb(228, 228, 228)
                            },
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.FromArgb(102, 102, 102)
                            },
                            TextColor = gridForeColor
                        },
                        HoveringCheckedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(240, 248, 254),
                            GlowColor = new GlowColor
                            {
                                SouthGradientBeginColor = Color.FromArgb(211, 234, 255),
                                SouthGradientEndColor = Color.FromArgb(211, 234, 255),
                                GlowType = GlowType.NorthSouth,
                                BrightColor = Color.FromArgb(230, 242, 252, 255)
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                InnerBorderColor = Color.FromArgb(100, Color.White),
                                OuterBorderColor = Color.FromArgb(228, 228, 228)
                            },
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.FromArgb(102, 102, 102)
                            },
                            TextColor = gridForeColor
                        },
                        DisabledColor = new StyleColor
                        {
                            GlowColor = new GlowColor
                            {
                                NorthGradientBeginColor = Color.FromArgb(238, 241, 244),
                                NorthGradientEndColor = Color.FromArgb(212, 219, 226),
                                SouthGradientBeginColor = Color.FromArgb(212, 219, 226),
                                SouthGradientEndColor = Color.FromArgb(197, 206, 216)
                            },
                            TextColor = Color.FromArgb(184, 184, 184)
                        },
                        DisabledCheckedColor = new StyleColor
                        {
                            GlowColor = new GlowColor
                            {
                                NorthGradientBeginColor = Color.FromArgb(238, 241, 244),
                                NorthGradientEndColor = Color.FromArgb(212, 219, 226),
                                SouthGradientBeginColor = Color.FromArgb(212, 219, 226),
                                SouthGradientEndColor = Color.FromArgb(197, 206, 216)
                            },
                            ArrowColor = new ArrowColor
                            {
                                ColorType = ArrowColorType.Single,
                                DarkColor = Color.FromArgb(102, 102, 102)
                            },
                            TextColor = Color.FromArgb(184, 184, 184)
                        }
                    }
                },
                SelectionStyle = new RoundStyleColor
                {
                    StyleColor = new StyleColor
                    {
                        BackgroundColor = Color.FromArgb(226, 234, 253),
                        BandColor = new BandColor
                        {
                            BorderStyle = BorderStyle.SingleBorder,
                            OuterBorderColor = Color.FromArgb(229, 234, 244),
                            InnerBorderColor = Color.White
                        },
                    }
                },
                GroupStyle = new RoundStyleColor
                {
                    CornerStyle = new CornerStyle
                    {
                        CornerParts = CornerParts.TopLeft
                        | CornerParts.TopRight
                        | CornerParts.BottomLeft
                        | CornerParts.BottomRight,
                        CornerRadius = 9
                    },
                    StyleColor = new StyleColor
                    {
                        TextColor = Color.FromArgb(102, 102, 102),
                        BackgroundColor = Color.FromArgb(231, 232, 233),
                        BandColor = new BandColor
                        {
                             BorderStyle = BorderStyle.LinedBorder,
                             OuterBorderColor = Color.FromArgb(64, Color.DimGray)
                        }
                    }
                }
            };
            // Registered under GridView. Among its column states, Pressed, PressedChecked and
            // HoveringChecked are identical. The disabled pair sets no BackgroundColor and instead
            // uses a four-stop north/south gradient running from 238,241,244 down to 197,206,216.
            AddStyle(gridViewStyle);


            // Error grid in which background, RowColor and AlternationRowColor are all
            // 247,227,227, so alternate rows share one colour. Only the border matches the
            // GridView style, and no column, selection or group style is set.
            AddStyle(new GridViewStyle
            {
                Name = "ErrorGridView",
                BackgroundColor = Color.FromArgb(247, 227, 227),
                RowColor = Color.FromArgb(247, 227, 227),
                AlternationRowColor = Color.FromArgb(247, 227, 227),
                BandColor = new BandColor { BorderStyle = BorderStyle.LinedBorder, OuterBorderColor = blueColor },
            });

            // Tab button colours with no Name. It is not passed to AddStyle on its own; it is
            // reached only through the TabControl and MainViewtabControl styles below, which both
            // take this same local. Normal and Hovering use a four-stop north/south gradient with
            // a single border. Checked switches to a flat 163,198,231 fill, a LinedBorder in
            // 98,145,190 and white text.
            ButtonStyle tabButtonStyle = new ButtonStyle
            {
                ColorSuite = new StyleColorSuite
                {
                    NormalColor = new StyleColor
                    {
                        GlowColor = new GlowColor
                        {
                            NorthGradientBeginColor = Color.FromArgb(235, 237, 240),
                            NorthGradientEndColor = Color.FromArgb(243, 244, 246),
                            SouthGradientBeginColor = Color.FromArgb(243, 244, 246),
                            SouthGradientEndColor = Color.FromArgb(253, 253, 253)
                        },
                        BandColor = new BandColor
                        {
                            BorderStyle = BorderStyle.SingleBorder,
                            OuterBorderColor = Color.FromArgb(206, 210, 218),
                            InnerBorderColor = Color.White
                        },
                        TextColor = Color.FromArgb(102, 102, 102)
                    },
                    CheckedColor = new StyleColor
                    {
                        BackgroundColor = Color.FromArgb(163, 198, 231),
                        BandColor = new BandColor
                        {
                            BorderStyle = BorderStyle.LinedBorder,
                            OuterBorderColor = Color.FromArgb(98, 145, 190)
                        },
                        TextColor = Color.White
                    },
                    HoveringColor = new StyleColor
                    {
                        GlowColor = new GlowColor
                        {
                            NorthGradientBeginColor = Color.FromArgb(205, 227, 246),
                            NorthGradientEndColor = Color.FromArgb(226, 239, 250),
                            SouthGradientBeginColor = Color.FromArgb(226, 239, 250),
                            SouthGradientEndColor = Color.FromArgb(249, 252, 254)
                        },
                        BandColor = new BandColor
                        {
                            BorderStyle = BorderStyle.SingleBorder,
                            OuterBorderColor = Color.FromArgb(206, 210, 218),
                            InnerBorderColor = Color.White
                        },
                        TextColor = Color.FromArgb(102, 102, 102)
                    }
                }
            };

            // Registered under TabControl. It shares tabButtonStyle with MainViewtabControl, so
            // their tab buttons come from the same initializer.
            AddStyle(new TabControlStyle
            {
                Name = "TabControl",
                TabButtonStyle = tabButtonStyle
            });

            // Panel style whose only setting is an opaque white background.
            AddStyle(new ControlStyle
            {
                Name = "ViewPanel",
                BackgroundStyleColor = new StyleColor
                {
                    BackgroundColor = Color.White
                }
            });

            // Status strip style that sets only white label text. Unlike the ToolStrip style
            // above, it gives no button, menu or separator settings.
            AddStyle(new ToolStripStyle
            {
                Name = "StatusStrip",
                LabelColor = Color.White
            });

            // Registered with a Name and nothing else, so no colours, corners or states are set on
            // this button style.
            AddStyle(new ButtonStyle
            {
                Name = "SearchButton"
            });
            // Search box at rest, with background 240,243,245 and shadowed corners. Its border is
            // buttonStyle.ColorSuite.NormalColor.BandColor, so it follows the Button style's
            // normal border: outer 71,118,162 at alpha 80 and inner white at alpha 128.
            AddStyle(new ControlStyle
            {
                Name = "SearchControl",
                BackgroundStyleColor = new StyleColor
                {
                    BackgroundColor = Color.FromArgb(240, 243, 245),
                    BandColor = buttonStyle.ColorSuite.NormalColor.BandColor
                },
                CornerStyle = new CornerStyle { HasShadow = true }
            });
            // Same background and shadow as SearchControl, but the border is an opaque LinedBorder
            // in 0xf5,0xa8,0x0f. That is 245,168,15, the value also used for the Button style's
            // checked glow.
            AddStyle(new ControlStyle
            {
                Name = "SearchActivatedControl",
                BackgroundStyleColor = new StyleColor
                {
                    BackgroundColor = Color.FromArgb(240, 243, 245),
                    BandColor = new BandColor 
                    { 
                        BorderStyle = BorderStyle.LinedBorder, 
                        OuterBorderColor = Color.FromArgb(0xf5, 0xa8, 0x0f)
                    }
                },
                 CornerStyle = new CornerStyle { HasShadow = true }
            });
            // Background only, opaque 207,212,217.
            AddStyle(new ControlStyle
            {
                Name = "ReportingControl",
                BackgroundStyleColor = new StyleColor
                {
                    BackgroundColor = Color.FromArgb(207, 212, 217)                    
                }
            });

            // Background only, opaque 67,208,238.
            AddStyle(new ControlStyle
            {
                Name = "NotificationControl",
                BackgroundStyleColor = new StyleColor
                {
                      BackgroundColor = Color.FromArgb(67, 208, 238)
                }
            });

            // Second tab-control name over the same tabButtonStyle. The two tab-control styles
            // differ only in Name.
            AddStyle(new TabControlStyle
            {
                Name = "MainViewtabControl",
                TabButtonStyle = tabButtonStyle
            });

            // Background only: 0xeb in each channel, which is 235,235,235.
            AddStyle(new ControlStyle
            {
                Name = "ControlPanel",
                BackgroundStyleColor = new StyleColor
                {
                    BackgroundColor = Color.FromArgb(0xeb, 0xeb, 0xeb)
                }
            });
            // Background only: 0xe9,0xee,0xf0, which is 233,238,240.
            AddStyle(new ControlStyle
            {
                Name = "EditorPanel",
                BackgroundStyleColor = new StyleColor
                {
                    BackgroundColor = Color.FromArgb(0xe9, 0xee, 0xf0)
                }
            });

            // Near-black 26,26,26. Below, it is used only as a TextColor, for ImportGridView
            // itself and for its selected rows.
            Color gridMainBackColor = Color.FromArgb(26, 26, 26);

            // Indicator button with all four corners rounded at radius 10 and a shadow. The Normal
            // state fills 255,203,13 under a north gradient with black text. Hovering and Pressed
            // are identical: a white base under a north/south gradient at alpha 200 of 255, about
            // 78% opaque, with text 187,0,0. Disabled is grey with a single border, and no checked
            // states are given.
            ButtonStyle indicatorButtonStyle
                = new ButtonStyle
                {
                    Name = "IndicatorButton",
                    CornerStyle = new CornerStyle
                    {
                        CornerParts = CornerParts.TopLeft
                        | CornerParts.TopRight
                        | CornerParts.BottomLeft
                        | CornerParts.BottomRight,
                        CornerRadius = 10,
                        HasShadow = true
                    },
                    ColorSuite = new StyleColorSuite
                    {
                        NormalColor = new StyleColor
                        {
                            BackgroundColor =  Color.FromArgb(255, 203, 13),
                            GlowColor = new GlowColor 
                            { 
                                NorthGradientBeginColor= Color.FromArgb(255,232,151),
                                NorthGradientEndColor = Color.FromArgb(255, 217, 79)
                            },
                            BandColor = new BandColor 
                            { 
                                BorderStyle = BorderStyle.LinedBorder,
                                OuterBorderColor = Color.FromArgb(255, 203, 13)
                            },
                            TextColor = Color.Black,
                            ShadowColor = Color.FromArgb(128, Color.DimGray)
                        },
                        HoveringColor = new StyleColor
                        {
                            BackgroundColor = Color.White,
                            GlowColor = new GlowColor
                            {
                                NorthGradientBeginColor = Color.FromArgb(200, 255, 232, 151),
                                NorthGradientEndColor = Color.FromArgb(200, 255, 217, 79),
                                SouthGradientBeginColor = Color.FromArgb(200, 255, 203, 13),
                                SouthGradientEndColor = Color.FromArgb(200, 255, 203, 13),
                                BrightColor = Color.White, 
                                GlowType = GlowType.NorthSouth
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.LinedBorder,
                                OuterBorderColor = Color.FromArgb(255, 203, 13)
                            },
                            TextColor = Color.FromArgb(187, 0, 0),
                            ShadowColor = Color.FromArgb(128, Color.DimGray)                            
                        },
                        PressedColor = new StyleColor
                        {
                            BackgroundColor = Color.White,
                            GlowColor = new GlowColor
                            {
                                NorthGradientBeginColor = Color.FromArgb(200, 255, 232, 151),
                                NorthGradientEndColor = Color.FromArgb(200, 255, 217, 79),
                                SouthGradientBeginColor = Color.FromArgb(200, 255, 203, 13),
                                SouthGradientEndColor = Color.FromArgb(200, 255, 203, 13),
                                BrightColor = Color.White,
                                GlowType = GlowType.NorthSouth
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.LinedBorder,
                                OuterBorderColor = Color.FromArgb(255, 203, 13)
                            }, 
                            TextColor = Color.FromArgb(187, 0, 0),
                            ShadowColor = Color.FromArgb(128, Color.DimGray)
                        },
                        DisabledColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(245, 245, 245),
                            GlowColor = new GlowColor
                            {
                                NorthGradientBeginColor = Color.White,
                                SouthGradientBeginColor = Color.FromArgb(235, 235, 235),
                                BrightColor = Color.White,
                                GlowType = GlowType.NorthSouth
                            },
                            BandColor = new BandColor
                            {
                                BorderStyle = BorderStyle.SingleBorder,
                                OuterBorderColor = Color.FromArgb(180,180,180),
                                InnerBorderColor = Color.White
                            },
                            TextColor = Color.DimGray,
                            ShadowColor = Color.FromArgb(64, Color.DimGray)
                        }
                    }

                };
            // Registered under IndicatorButton. The indicatorButtonStyle local is not used again
            // after this call.
            AddStyle(indicatorButtonStyle);

            // Fills the whole control with blueColor (157,160,169), the same colour as the
            // GridView and ErrorGridView borders.
            AddStyle(new ControlStyle
            {
                Name = "ReportChartBorder",
                BackgroundStyleColor = new StyleColor
                {
                    BackgroundColor = blueColor
                }
            });

            // Import grid with white rows alternating with 243,247,248, cell text in
            // gridMainBackColor, and cell borders in 168,204,237 at alpha 200. Its column header
            // style defines only Normal, Hovering, Pressed and Checked. The arrows in the last
            // three use ArrowColorType.Linear, and only Hovering sets both DarkColor and
            // LightColor. Selected rows fill 0,128,192 and keep the same dark text.
            GridViewStyle importGridViewStyle = new GridViewStyle
            {
                Name = "ImportGridView",
                TextColor = gridMainBackColor,
                BackgroundColor = Color.White,
                RowColor = Color.White,
                AlternationRowColor = Color.FromArgb(243, 247, 248),
                ColumnStyle = new ButtonStyle
                {
                    ColorSuite = new StyleColorSuite
                    {
                        NormalColor = new StyleColor
                        {
                            TextColor = Color.FromArgb(16, 60, 133),
                            BackgroundColor = Color.FromArgb(164, 182, 255),
                            BandColor = new BandColor { BorderStyle = BorderStyle.SingleBorder, OuterBorderColor = Color.FromArgb(168, 204, 237), InnerBorderColor = Color.FromArgb(191, Color.White) },
                            GlowColor = new GlowColor { NorthGradientBeginColor = Color.FromArgb(250, 232, 243, 252), NorthGradientEndColor = Color.FromArgb(233, 238, 250), SouthGradientBeginColor = Color.FromArgb(214, 234, 248), SouthGradientEndColor = Color.FromArgb(232, 243, 250) },
                        },
                        HoveringColor = new StyleColor
                        {
                            TextColor = Color.FromArgb(16, 60, 133),
                            ArrowColor = new ArrowColor { ColorType = ArrowColorType.Linear, DarkColor = Color.FromArgb(12, 122, 217), LightColor = Color.FromArgb(44, 156, 237) },
                            BandColor = new BandColor { BorderStyle = BorderStyle.SingleBorder, InnerBorderColor = Color.FromArgb(100, 200, 229, 251), OuterBorderColor = Color.FromArgb(250, 151, 186, 230) },
                            GlowColor = new GlowColor { NorthGradientBeginColor = Color.White, NorthGradientEndColor = Color.FromArgb(228, 238, 246), SouthGradientBeginColor = Color.FromArgb(201, 221, 238), SouthGradientEndColor = Color.FromArgb(242, 252, 255), GlowType = GlowType.NorthSouth, BrightColor = Color.FromArgb(230, 242, 252, 255) },
                        },
                        PressedColor = new StyleColor
                        {
                            TextColor = Color.FromArgb(16, 60, 133),
                            ArrowColor = new ArrowColor { ColorType = ArrowColorType.Linear, DarkColor = Color.FromArgb(240, 27, 125, 199) },
                            BandColor = new BandColor { BorderStyle = BorderStyle.SingleBorder, InnerBorderColor = Color.FromArgb(240, 200, 229, 251), OuterBorderColor = Color.FromArgb(240, 151, 186, 230) },
                            GlowColor = new GlowColor { NorthGradientBeginColor = Color.FromArgb(207, 226, 247), NorthGradientEndColor = Color.FromArgb(180, 215, 245), SouthGradientBeginColor = Color.FromArgb(157, 206, 244), SouthGradientEndColor = Color.FromArgb(211, 235, 254), GlowType = GlowType.NorthSouth, BrightColor = Color.FromArgb(230, 242, 252, 255) },
                        },
                        CheckedColor = new StyleColor
                        {
                            BackgroundColor = Color.FromArgb(98, 160, 255),
                            TextColor = Color.FromArgb(16, 60, 133),
                            ArrowColor = new ArrowColor { ColorType = ArrowColorType.Linear, DarkColor = Color.FromArgb(68, 117, 176) },
                            BandColor = new BandColor { BorderStyle = BorderStyle.SingleBorder, InnerBorderColor = Color.FromArgb(220, 236, 247, 255), OuterBorderColor = Color.FromArgb(200, 151, 186, 230) },
                            GlowColor = new GlowColor { NorthGradientBeginColor = Color.FromArgb(240, 241, 248, 254), NorthGradientEndColor = Color.FromArgb(180, Color.White), SouthGradientBeginColor = Color.FromArgb(160, Color.White), SouthGradientEndColor = Color.White },
                        }
                    }
                },
                SelectionStyle = new RoundStyleColor
                {
                    StyleColor = new StyleColor
                    {
                        TextColor = gridMainBackColor,
                        BackgroundColor = Color.FromArgb(0, 128, 192),
                        BandColor = new BandColor
                        {
                            BorderStyle = BorderStyle.SingleBorder,
                            InnerBorderColor = Color.FromArgb(191, Color.White),
                            OuterBorderColor = Color.FromArgb(100, 232, 202, 135)
                        }
                    }
                },
                BandColor = new BandColor { BorderStyle = BorderStyle.SingleBorder, InnerBorderColor = Color.FromArgb(191, Color.White), OuterBorderColor = Color.FromArgb(168, 204, 237) },
                CellBorderColor = Color.FromArgb(200, 168, 204, 237)
            };
            // Registered under ImportGridView. This is the last style added, so after this call
            // the theme holds every style this method builds.
            AddStyle(importGridViewStyle);
        }

        /// <summary>
        /// Single path for registration. It accepts any IStyle, which is why form, button,
        /// split-container, tree, menu, tool-strip, grid, tab and plain control styles can all pass
        /// through it. It relies on theme having been set by Load.
        /// </summary>
        private static void AddStyle(IStyle style)
        {
            // No checking happens here: a null style or a repeated Name goes straight to
            // Theme.AddStyle.
            theme.AddStyle(style);
        }
    }
}
