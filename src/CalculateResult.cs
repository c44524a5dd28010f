/*
 * Computes areas, perimeters and missing dimensions for the shape code in var__main_shapeselected,
 * using six text inputs (a–f) and their recorded flags. Results go to the area and perimeter
 * labels, and derived values are written back into the input boxes. __main_calculateresult reads
 * every input box once, copies each recorded flag into "0"/"1" text for counting, and switches on
 * the shape code; inside each case the set of recorded flags picks one formula branch. All
 * arithmetic passes through ToNumber and ToText, so every intermediate value is held as text and
 * reparsed at the next step. A finished branch sets var__main_calculationperformed to "true";
 * incomplete input only updates the directions label, impossible input goes to
 * __main_invalidinput, and any exception goes to ShowError.
 */
using System.Drawing;

namespace Dbasic
{
    public partial class b4p
    {
        /// <summary>
        /// Parses text with cul, which the ToLower(cul) call below shows to be a CultureInfo. Empty
        /// text counts as 0, so an empty box acts as zero in every formula that reads it. Text that
        /// does not parse makes double.Parse throw. A null value is not treated as empty and also
        /// throws. Either exception unwinds to the catch in __main_calculateresult, which ends the
        /// calculation, and outputs already written stay on screen.
        /// </summary>
        private double ToNumber(string value)
        {
            if (value == "")
            {
                return 0d;
            }
            return double.Parse(value, cul);
        }

        /// <summary>
        /// Formats with the same cul culture that ToNumber parses with, so the text round-trips.
        /// Every formula step in this file stores its result through here and reads it back through
        /// ToNumber, so the precision carried between steps is whatever this string form keeps.
        /// </summary>
        private string ToText(double value)
        {
            return value.ToString(cul);
        }

        /// <summary>
        /// Compares the text with "true" after lowercasing it under cul, so "TRUE" and "True" also
        /// count. Any other text, including "", counts as false. A null value throws
        /// NullReferenceException, which the caller's catch hands to ShowError.
        /// </summary>
        private bool IsTrue(string value)
        {
            return value.ToLower(cul) == "true";
        }

        /// <summary>
        /// Every return statement here returns "", so the method's work is its side effects. It
        /// reads the a–f input boxes, the var__main_*recorded flags, var__main_shapeselected,
        /// var__main_degselected and var__main_calculationperformed. It writes the area, perimeter
        /// and directions labels, derived input boxes and their colors, and
        /// var__main_calculationperformed. Some shape codes also change var__main_drecorded or
        /// var__main_crecorded. var__main_calculationperformed is only ever set to "true" here and
        /// never cleared, so its value on entry comes from outside this method.
        /// </summary>
        private string __main_calculateresult()
        {
            // π is written to 15 significant digits instead of using Math.PI. Every π-based area
            // and perimeter and every polygon angle in this method uses this value.
            const double pi = 3.14159265358979;
            // Running accumulator for the current formula. Each step parses it with ToNumber, does
            // one operation and stores the result back with ToText, so a formula reads as a chain
            // of single operations on this variable.
            string tempresult = "";
            // Second accumulator. It holds a partial term, such as another square or product, or a
            // copy of a derived value, while tempresult is still building the first term or is
            // reused for a different output.
            string c_backuptempresult = "";
            // Third register, used only by the four-input triangle branches. It holds b² or c²
            // while the other two accumulators already carry terms that are still needed.
            string squaretempresult = "";
            // The *_backup variables keep a derived angle or side after tempresult has moved on.
            // Later steps in the same branch read the derived value from these copies, not from
            // the input box they were written to.
            string angleinput_backup = "";
            string ainput_backup = "";
            string binput_backup = "";
            string dinput_backup = "";
            string einput_backup = "";
            // Snapshots of the six input boxes, taken once before any branch runs. Formulas read
            // these copies, so a value a branch writes into a box does not feed back into that
            // branch's own arithmetic through the *_out variables.
            string ainput_out = "";
            string binput_out = "";
            string cinput_out = "";
            string dinput_out = "";
            string einput_out = "";
            string finput_out = "";
            // "0"/"1" copies of the six recorded flags. They are read only where a case counts how
            // many inputs are present, by summing their ToNumber values.
            string arecorded_out = "";
            string brecorded_out = "";
            string crecorded_out = "";
            string drecorded_out = "";
            string erecorded_out = "";
            string frecorded_out = "";
            // Number of sides for the polygon codes. It is set from a constant or from the d box
            // inside that shared case and is unused elsewhere.
            string sidecount = "";

            try
            {
                tempresult = "";
                c_backuptempresult = "";
                // Every box is read up front even though most shapes use only some of them; an
                // unused box's text is never parsed, so it cannot cause a parse failure.
                ainput_out = __main_ainput.Text;
                binput_out = __main_binput.Text;
                cinput_out = __main_cinput.Text;
                dinput_out = __main_dinput.Text;
                einput_out = __main_einput.Text;
                finput_out = __main_finput.Text;
                // Every count starts at "0" and becomes "1" only when IsTrue accepts the matching
                // flag. Example: a and c recorded gives 1 + 0 + 1 = 2 for a three-input count.
                arecorded_out = "0";
                brecorded_out = "0";
                crecorded_out = "0";
                drecorded_out = "0";
                erecorded_out = "0";
                frecorded_out = "0";
                if (IsTrue(var__main_arecorded))
                {
                    arecorded_out = "1";
                }
                if (IsTrue(var__main_brecorded))
                {
                    brecorded_out = "1";
                }
                if (IsTrue(var__main_crecorded))
                {
                    crecorded_out = "1";
                }
                if (IsTrue(var__main_drecorded))
                {
                    drecorded_out = "1";
                }
                if (IsTrue(var__main_erecorded))
                {
                    erecorded_out = "1";
                }
                if (IsTrue(var__main_frecorded))
                {
                    frecorded_out = "1";
                }

                // An empty shape code falls back to "0", so the first case also handles a form
                // where no shape has been chosen.
                string shape = var__main_shapeselected;
                if (shape == "")
                {
                    shape = "0";
                }

                // Within each case the flag combinations are tested in a fixed order and the first
                // match wins. When more flags are set than a branch needs, the earlier combination
                // takes precedence. A code with no case reaches default and returns with nothing
                // written.
                switch (shape)
                {
                    // Formulas: area π·a², perimeter 2π·a, and b = 2a written back into the b box.
                    // Worked: a = 2 gives area ≈ 12.566, b = 4 and perimeter 4π ≈ 12.566. If a is
                    // recorded it is used, and b is read only when a is not.
                    case "0":
                        // __main_defaultlabels("true") opens each computing branch in this method,
                        // before any box or label is written by that branch.
                        if (IsTrue(var__main_arecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(tempresult) * pi);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            // tempresult becomes 2a here and is reused as the base for the
                            // perimeter, so the b box and the perimeter come from the same value.
                            tempresult = ToText(ToNumber(ainput_out) * 2d);
                            __main_binput.Text = tempresult;
                            tempresult = ToText(ToNumber(tempresult) * pi);
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            __main_binput.ForeColor = Color.Blue;
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded))
                        {
                            // Starting from b, a = b/2 is derived first and written to the a box,
                            // and the area then squares that half value. Worked: b = 4 gives a =
                            // 2, area 4π and perimeter 4π.
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(binput_out) * 0.5);
                            __main_ainput.Text = tempresult;
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * pi);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            // The perimeter is taken straight from the entered b, not from the
                            // halved value held in tempresult.
                            tempresult = ToText(ToNumber(binput_out) * pi);
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            __main_ainput.ForeColor = Color.Blue;
                            var__main_calculationperformed = "true";
                        }
                        break;

                    // Needs both a and b. Area is π·a·b and perimeter is π·√(2(a² + b²) − (a −
                    // b)²/2.2). With only one of them recorded the directions label asks for one
                    // more input; with neither, nothing is written.
                    case "1":
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * pi);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            // tempresult builds the first perimeter term 2(a² + b²);
                            // c_backuptempresult holds b² and is then reused for the second term.
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            // The second term (a − b)²/2.2 is built only after the first term is
                            // complete. The square-root argument cannot be negative, because (a −
                            // b)² is at most 2(a² + b²) and is divided by 2.2 before it is
                            // subtracted.
                            c_backuptempresult = ToText(ToNumber(ainput_out) - ToNumber(binput_out));
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) * ToNumber(c_backuptempresult));
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) / 2.2);
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            // Worked: a = b = 1 gives 4 − 0 = 4, √4 = 2 and perimeter 2π ≈ 6.283.
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * pi);
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded))
                        {
                            __main_directionslabel.Text = __main_lang("Enter one additional input");
                        }
                        break;

                    // Works with a, b and an angle c, related by c = a/b, with area a·b/2 and
                    // perimeter 2b + a. Pairs are tried in the order a&b, a&c, b&c. The angle is
                    // used in radians; degree selection changes only the text shown in or read
                    // from the c box.
                    case "2":
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(binput_out) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(ainput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            // The angle comes from a/b before any degree conversion, so
                            // __main_angletoolarge judges radian text. The area and perimeter
                            // labels have already been written when that check returns early.
                            // Worked: a = 3, b = 2 gives area 3, perimeter 7 and angle 1.5.
                            tempresult = ToText(ToNumber(ainput_out) / ToNumber(binput_out));
                            if (IsTrue(__main_angletoolarge(tempresult)))
                            {
                                return "";
                            }
                            // Only the text shown in the c box goes through __main_radtodeg when
                            // degrees are selected; nothing later in this branch reads the
                            // converted value.
                            if (IsTrue(var__main_degselected))
                            {
                                tempresult = __main_radtodeg(tempresult);
                            }
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            // An entered angle goes through __main_degtorad when degrees are
                            // selected, before the size check. The check and the division below
                            // therefore both see the same text.
                            if (IsTrue(var__main_degselected))
                            {
                                cinput_out = __main_degtorad(cinput_out);
                            }
                            if (IsTrue(__main_angletoolarge(cinput_out)))
                            {
                                return "";
                            }
                            // b = a/c. c_backuptempresult keeps the derived b so the area and
                            // perimeter can use it after tempresult is reused. Worked: a = 3, c =
                            // 1.5 gives b = 2, area 3 and perimeter 2 + 2 + 3 = 7.
                            tempresult = ToText(ToNumber(ainput_out) / ToNumber(cinput_out));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(ainput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            if (IsTrue(var__main_degselected))
                            {
                                cinput_out = __main_degtorad(cinput_out);
                            }
                            if (IsTrue(__main_angletoolarge(cinput_out)))
                            {
                                return "";
                            }
                            // a = b·c. The derived a is kept in c_backuptempresult for the area
                            // and perimeter. Worked: b = 2, c = 1.5 gives a = 3, area 3 and
                            // perimeter 7.
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(cinput_out));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(binput_out) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded))
                        {
                            // Reached only when one or more of a, b, c is recorded but no accepted
                            // pair is. With none recorded the label is left unchanged.
                            __main_directionslabel.Text = __main_lang("Enter one additional input");
                        }
                        break;

                    // Relates a, radius-like b, angle c, e and d: c = a/b, e = b(1 − cos(c/2)), d
                    // = √(8be − 4e²), area ½(b·a − (b − e)·d) and perimeter a + d. Each accepted
                    // pair first derives the missing members of that chain, then the area and
                    // perimeter.
                    case "3":
                        // This prompt runs before the branches and reads
                        // var__main_calculationperformed as it was on entry. It is written
                        // whenever that flag is not already "true" and any of a–e is recorded, and
                        // a computing branch below still runs in the same call.
                        if (!IsTrue(var__main_calculationperformed))
                        {
                            if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded) ||
                                IsTrue(var__main_drecorded) || IsTrue(var__main_erecorded))
                            {
                                __main_directionslabel.Text = __main_lang("Enter one additional input");
                            }
                        }
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            // The angle is a/b in radians, checked by __main_angletoolarge before
                            // any value is written to the c box.
                            tempresult = ToText(ToNumber(ainput_out) / ToNumber(binput_out));
                            if (IsTrue(__main_angletoolarge(tempresult)))
                            {
                                return "";
                            }
                            // angleinput_backup keeps the radian angle, so the later cos(c/2)
                            // still uses radians after tempresult has been converted for display.
                            angleinput_backup = tempresult;
                            if (IsTrue(var__main_degselected))
                            {
                                tempresult = __main_radtodeg(tempresult);
                            }
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            // e = b·(1 − cos(c/2)). Worked: a = π, b = 1 gives c = π, cos(π/2) = 0
                            // and e = 1.
                            tempresult = ToText(ToNumber(angleinput_backup) / 2d);
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(1d - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(tempresult));
                            __main_einput.Text = tempresult;
                            __main_einput.ForeColor = Color.Blue;
                            einput_backup = tempresult;
                            // d² = 8·b·e − 4·e², built as two terms. The check rejects 8be < 4e²,
                            // that is e > 2b, which would hand Math.Sqrt a negative number and
                            // give NaN. Worked: b = 1, e = 1 gives 8 − 4 = 4 and d = 2.
                            c_backuptempresult = ToText(ToNumber(binput_out) * 8d);
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) * ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(einput_backup) * ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(tempresult) * 4d);
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("r " + __main_lang("must be larger"));
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_dinput.Text = tempresult;
                            __main_dinput.ForeColor = Color.Blue;
                            dinput_backup = tempresult;
                            // Area = ½(b·a − (b − e)·d). With b = 1, a = π, e = 1 and d = 2 this
                            // is ½(π − 0) ≈ 1.571, and the perimeter a + d ≈ 5.142.
                            tempresult = ToText(ToNumber(binput_out) - ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_backup));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) + ToNumber(dinput_backup));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded))
                        {
                            // Same chain as the a&b branch, but b is derived as a/c. The angle,
                            // already in radians after any __main_degtorad call, goes straight
                            // into cos(c/2).
                            __main_defaultlabels("true");
                            if (IsTrue(var__main_degselected))
                            {
                                cinput_out = __main_degtorad(cinput_out);
                            }
                            if (IsTrue(__main_angletoolarge(cinput_out)))
                            {
                                return "";
                            }
                            tempresult = ToText(ToNumber(ainput_out) / ToNumber(cinput_out));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            // binput_backup carries the derived b into e, d and the area, since
                            // binput_out still holds the box text read before this branch.
                            binput_backup = tempresult;
                            tempresult = ToText(ToNumber(cinput_out) / 2d);
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(1d - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(binput_backup) * ToNumber(tempresult));
                            __main_einput.Text = tempresult;
                            __main_einput.ForeColor = Color.Blue;
                            einput_backup = tempresult;
                            c_backuptempresult = ToText(ToNumber(binput_backup) * 8d);
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) * ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(einput_backup) * ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(tempresult) * 4d);
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("r " + __main_lang("must be larger"));
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_dinput.Text = tempresult;
                            __main_dinput.ForeColor = Color.Blue;
                            dinput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_backup) - ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_backup));
                            c_backuptempresult = ToText(ToNumber(binput_backup) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) + ToNumber(dinput_backup));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                        {
                            // a = b·c is derived first, and ainput_backup carries it into the area
                            // and the perimeter a + d.
                            __main_defaultlabels("true");
                            if (IsTrue(var__main_degselected))
                            {
                                cinput_out = __main_degtorad(cinput_out);
                            }
                            if (IsTrue(__main_angletoolarge(cinput_out)))
                            {
                                return "";
                            }
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(cinput_out));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            ainput_backup = tempresult;
                            tempresult = ToText(ToNumber(cinput_out) / 2d);
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(1d - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(tempresult));
                            __main_einput.Text = tempresult;
                            __main_einput.ForeColor = Color.Blue;
                            einput_backup = tempresult;
                            c_backuptempresult = ToText(ToNumber(binput_out) * 8d);
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) * ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(einput_backup) * ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(tempresult) * 4d);
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("r " + __main_lang("must be larger"));
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_dinput.Text = tempresult;
                            __main_dinput.ForeColor = Color.Blue;
                            dinput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_out) - ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_backup));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(ainput_backup));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_backup) + ToNumber(dinput_backup));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // Angle from b and d: c = 2·asin(d/(2b)). The check requires 2b ≥ d so
                            // the asin argument stays at most 1; Math.Asin returns NaN above that.
                            // Worked: b = 1, d = 2 gives asin(1) = π/2 and c = π.
                            tempresult = ToText(ToNumber(binput_out) * 2d);
                            if (ToNumber(tempresult) < ToNumber(dinput_out))
                            {
                                __main_invalidinput("2r " + __main_lang("must be greater than") + " c");
                                return "";
                            }
                            tempresult = ToText(ToNumber(dinput_out) / ToNumber(tempresult));
                            tempresult = ToText(System.Math.Asin(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            if (IsTrue(__main_angletoolarge(tempresult)))
                            {
                                return "";
                            }
                            angleinput_backup = tempresult;
                            if (IsTrue(var__main_degselected))
                            {
                                tempresult = __main_radtodeg(tempresult);
                            }
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            // a = b·c uses the radian backup, not the displayed angle. The entered
                            // d is used directly in the area and perimeter, so the 8be − 4e² check
                            // is not needed here.
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(angleinput_backup));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            ainput_backup = tempresult;
                            tempresult = ToText(ToNumber(angleinput_backup) / 2d);
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(1d - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(tempresult));
                            __main_einput.Text = tempresult;
                            __main_einput.ForeColor = Color.Blue;
                            einput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_out) - ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_out));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(ainput_backup));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_backup) + ToNumber(dinput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_erecorded))
                        {
                            __main_defaultlabels("true");
                            // Requires b ≥ e, so for non-negative inputs 1 − e/b lies in [0, 1]
                            // for Math.Acos. Then c = 2·acos(1 − e/b). Worked: b = 1, e = 1 gives
                            // acos(0) = π/2 and c = π.
                            if (ToNumber(binput_out) < ToNumber(einput_out))
                            {
                                __main_invalidinput("r " + __main_lang("must be greater than h"));
                                return "";
                            }
                            tempresult = ToText(ToNumber(einput_out) / ToNumber(binput_out));
                            tempresult = ToText(1d - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Acos(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            if (IsTrue(__main_angletoolarge(tempresult)))
                            {
                                return "";
                            }
                            angleinput_backup = tempresult;
                            if (IsTrue(var__main_degselected))
                            {
                                tempresult = __main_radtodeg(tempresult);
                            }
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(angleinput_backup));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            ainput_backup = tempresult;
                            // d comes from the same 8be − 4e² formula and check as the other
                            // branches, here with the entered e and b.
                            c_backuptempresult = ToText(ToNumber(binput_out) * 8d);
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) * ToNumber(einput_out));
                            tempresult = ToText(ToNumber(einput_out) * ToNumber(einput_out));
                            tempresult = ToText(ToNumber(tempresult) * 4d);
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("r " + __main_lang("must be larger"));
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_dinput.Text = tempresult;
                            __main_dinput.ForeColor = Color.Blue;
                            dinput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_out) - ToNumber(einput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_backup));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(ainput_backup));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_backup) + ToNumber(dinput_backup));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            if (IsTrue(var__main_degselected))
                            {
                                cinput_out = __main_degtorad(cinput_out);
                            }
                            if (IsTrue(__main_angletoolarge(cinput_out)))
                            {
                                return "";
                            }
                            // b = d / √(2 − 2·cos c). Worked: c = π gives √(2 + 2) = 2, so d = 2
                            // yields b = 1. The derived b then gives a = b·c.
                            tempresult = ToText(System.Math.Cos(ToNumber(cinput_out)));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            tempresult = ToText(2d - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(dinput_out) / ToNumber(tempresult));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            binput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_backup) * ToNumber(cinput_out));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            ainput_backup = tempresult;
                            // e is then derived from the new b exactly as in the other branches,
                            // and d stays as entered.
                            tempresult = ToText(ToNumber(cinput_out) / 2d);
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(1d - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(binput_backup) * ToNumber(tempresult));
                            __main_einput.Text = tempresult;
                            __main_einput.ForeColor = Color.Blue;
                            einput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_backup) - ToNumber(einput_backup));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_out));
                            c_backuptempresult = ToText(ToNumber(binput_backup) * ToNumber(ainput_backup));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_backup) + ToNumber(dinput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_crecorded) && IsTrue(var__main_erecorded))
                        {
                            __main_defaultlabels("true");
                            if (IsTrue(var__main_degselected))
                            {
                                cinput_out = __main_degtorad(cinput_out);
                            }
                            if (IsTrue(__main_angletoolarge(cinput_out)))
                            {
                                return "";
                            }
                            // b = e / (1 − cos(c/2)). Worked: c = π, e = 1 gives 1/(1 − 0) = 1,
                            // then a = π and d = √(8 − 4) = 2.
                            tempresult = ToText(ToNumber(cinput_out) / 2d);
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(1d - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(einput_out) / ToNumber(tempresult));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            binput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_backup) * ToNumber(cinput_out));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            ainput_backup = tempresult;
                            c_backuptempresult = ToText(ToNumber(binput_backup) * 8d);
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) * ToNumber(einput_out));
                            tempresult = ToText(ToNumber(einput_out) * ToNumber(einput_out));
                            tempresult = ToText(ToNumber(tempresult) * 4d);
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("r " + __main_lang("must be larger"));
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_dinput.Text = tempresult;
                            __main_dinput.ForeColor = Color.Blue;
                            dinput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_backup) - ToNumber(einput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_backup));
                            c_backuptempresult = ToText(ToNumber(binput_backup) * ToNumber(ainput_backup));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_backup) + ToNumber(dinput_backup));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_drecorded) && IsTrue(var__main_erecorded))
                        {
                            __main_defaultlabels("true");
                            // b = (d² + 4e²)/(8e). Worked: d = 2, e = 1 gives (4 + 4)/8 = 1, then
                            // c = 2·acos(1 − 1) = π and a = π.
                            c_backuptempresult = ToText(ToNumber(dinput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(einput_out) * ToNumber(einput_out));
                            tempresult = ToText(ToNumber(tempresult) * 4d);
                            tempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) / 8d);
                            tempresult = ToText(ToNumber(tempresult) / ToNumber(einput_out));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            binput_backup = tempresult;
                            // With b derived this way, e/b = 8e²/(d² + 4e²) lies between 0 and 2
                            // for e > 0, so 1 − e/b stays in [−1, 1] for Math.Acos.
                            tempresult = ToText(ToNumber(einput_out) / ToNumber(binput_backup));
                            tempresult = ToText(1d - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Acos(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            if (IsTrue(__main_angletoolarge(tempresult)))
                            {
                                return "";
                            }
                            angleinput_backup = tempresult;
                            if (IsTrue(var__main_degselected))
                            {
                                tempresult = __main_radtodeg(tempresult);
                            }
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(binput_backup) * ToNumber(angleinput_backup));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            ainput_backup = tempresult;
                            tempresult = ToText(ToNumber(binput_backup) - ToNumber(einput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_out));
                            c_backuptempresult = ToText(ToNumber(binput_backup) * ToNumber(ainput_backup));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 0.5);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_backup) + ToNumber(dinput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded))
                        {
                            // With one flag only, a alone hides the d and e boxes, and d or e
                            // alone hides the a box. The boxes come back through the block below
                            // once var__main_calculationperformed is "true".
                            __main_dinput.Visible = false;
                            __main_einput.Visible = false;
                        }
                        else if (IsTrue(var__main_drecorded))
                        {
                            __main_ainput.Visible = false;
                        }
                        else if (IsTrue(var__main_erecorded))
                        {
                            __main_ainput.Visible = false;
                        }
                        // Runs whenever this case reaches its end, so a flag value left "true"
                        // from an earlier call also restores all three boxes. Branches that
                        // returned early skip it.
                        if (IsTrue(var__main_calculationperformed))
                        {
                            __main_ainput.Visible = true;
                            __main_dinput.Visible = true;
                            __main_einput.Visible = true;
                        }
                        break;

                    case "4":
                        // Area is π(b² − a²), with b ≥ a required; the perimeter label is not
                        // written. Worked: a = 1, b = 2 gives π·3 ≈ 9.425.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            if (ToNumber(binput_out) < ToNumber(ainput_out))
                            {
                                __main_invalidinput("R " + __main_lang("must be greater than") + " r");
                                return "";
                            }
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) * pi);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded))
                        {
                            __main_directionslabel.Text = __main_lang("Enter one additional input");
                        }
                        break;

                    case "5":
                        // Needs a, b and an angle c. Area is (b² − a²)·c/2 and perimeter 2(b − a)
                        // + b·c + a·c. Worked: a = 1, b = 2, c = π gives area 3π/2 ≈ 4.712 and
                        // perimeter 2 + 3π ≈ 11.425.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            // The b ≥ a check runs before the degree conversion and the angle
                            // check, so a bad pair of a and b is reported first.
                            if (ToNumber(binput_out) < ToNumber(ainput_out))
                            {
                                __main_invalidinput("R " + __main_lang("must be greater than") + " r");
                                return "";
                            }
                            if (IsTrue(var__main_degselected))
                            {
                                cinput_out = __main_degtorad(cinput_out);
                            }
                            if (IsTrue(__main_angletoolarge(cinput_out)))
                            {
                                return "";
                            }
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(binput_out) - ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else
                        {
                            // The count comes from the "0"/"1" copies. Two of the three recorded
                            // asks for one more input, exactly one asks for two more, and none
                            // writes nothing.
                            if (ToNumber(arecorded_out) + ToNumber(brecorded_out) + ToNumber(crecorded_out) > 1d)
                            {
                                __main_directionslabel.Text = __main_lang("Enter one additional input");
                            }
                            else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded))
                            {
                                __main_directionslabel.Text = __main_lang("Enter two additional inputs");
                            }
                        }
                        break;

                    case "10":
                        // Needs a, b, c and d. Area is c·d/2 − (a·b/2)·ln(d/b + c/a), with c ≥ a
                        // required; no perimeter is written. Worked: a = b = 1, c = 2, d = √3
                        // gives ln(3.732) ≈ 1.317, so 1.732 − 0.659 ≈ 1.074.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) &&
                            IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            if (ToNumber(cinput_out) < ToNumber(ainput_out))
                            {
                                __main_invalidinput("x " + __main_lang("must be greater than") + " a");
                                return "";
                            }
                            c_backuptempresult = ToText(ToNumber(cinput_out) / ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(dinput_out) / ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            tempresult = ToText(System.Math.Log(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            c_backuptempresult = ToText(ToNumber(cinput_out) * ToNumber(dinput_out));
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) / 2d);
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        else
                        {
                            // The count is compared as text. Whole numbers 1 to 3 format as plain
                            // digits, and a count of 0 matches none of the tests and writes
                            // nothing. Each prompt returns at once instead of reaching the break.
                            string recordedcount = ToText(ToNumber(arecorded_out) + ToNumber(brecorded_out) + ToNumber(crecorded_out) + ToNumber(drecorded_out));
                            if (recordedcount == "1")
                            {
                                __main_directionslabel.Text = __main_lang("Enter three additional inputs");
                                return "";
                            }
                            if (recordedcount == "2")
                            {
                                __main_directionslabel.Text = __main_lang("Enter two additional inputs");
                                return "";
                            }
                            if (recordedcount == "3")
                            {
                                __main_directionslabel.Text = __main_lang("Enter one additional input");
                                return "";
                            }
                        }
                        break;

                    case "11":
                        // Area is 2ab/3 only. Worked: a = 3, b = 2 gives 4.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            tempresult = ToText(ToNumber(tempresult) / 3d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded))
                        {
                            __main_directionslabel.Text = __main_lang("Enter one additional input");
                        }
                        break;

                    case "12":
                        // b = a/8, written back, and area 3π·b². The two ifs here are independent:
                        // with both flags set the b block runs second, and its area and derived a
                        // replace what the a block wrote. Worked: a = 8 gives b = 1 and area 3π ≈
                        // 9.425.
                        if (IsTrue(var__main_arecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) / 8d);
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 3d);
                            tempresult = ToText(ToNumber(tempresult) * pi);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        // From b: area 3π·b² and a = 8b. Worked: b = 1 gives area ≈ 9.425 and a =
                        // 8.
                        if (IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * 3d);
                            tempresult = ToText(ToNumber(tempresult) * pi);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(binput_out) * 8d);
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            var__main_calculationperformed = "true";
                        }
                        break;

                    case "20":
                        // Area a², perimeter 4a and b = a·√2 written back. Both ifs run when both
                        // flags are set, and the b block's values are written last. Worked: a = 1
                        // gives area 1, perimeter 4 and b ≈ 1.414.
                        if (IsTrue(var__main_arecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) * 4d);
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            tempresult = ToText(System.Math.Sqrt(2d));
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(tempresult));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            var__main_calculationperformed = "true";
                        }
                        if (IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            // a = b/√2. Worked: b ≈ 1.414 gives a ≈ 1, area 1 and perimeter 4.
                            tempresult = ToText(System.Math.Sqrt(2d));
                            tempresult = ToText(ToNumber(binput_out) / ToNumber(tempresult));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            // c_backuptempresult keeps a, so the perimeter is 4a rather than 4a²,
                            // which is what tempresult holds next.
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(tempresult));
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(c_backuptempresult) * 4d);
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        break;

                    case "21":
                        // Sides a, b and c with c² = a² + b². Area is ab and perimeter 2a + 2b.
                        // Worked: a = 3, b = 4 gives area 12, perimeter 14 and c = 5.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(binput_out));
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) * 2d);
                            c_backuptempresult = ToText(ToNumber(binput_out) * 2d);
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            // c ≥ a keeps c² − a² non-negative for Math.Sqrt. Worked: a = 3, c = 5
                            // gives b = 4, area 12 and perimeter 14.
                            if (ToNumber(cinput_out) < ToNumber(ainput_out))
                            {
                                __main_invalidinput("d " + __main_lang("must be greater than") + " a");
                                return "";
                            }
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(c_backuptempresult));
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) * 2d);
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) * 2d);
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            // Mirror of the previous branch with b known: a = √(c² − b²), guarded
                            // by c ≥ b.
                            if (ToNumber(cinput_out) < ToNumber(binput_out))
                            {
                                __main_invalidinput("d " + __main_lang("must be greater than") + " b");
                                return "";
                            }
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            c_backuptempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(c_backuptempresult));
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(binput_out) * 2d);
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) * 2d);
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded))
                        {
                            __main_directionslabel.Text = __main_lang("Enter one additional input");
                        }
                        break;

                    case "22":
                        // Area is a·b only; no perimeter or derived box is written.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(binput_out));
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded))
                        {
                            __main_directionslabel.Text = __main_lang("Enter one additional input");
                        }
                        break;

                    case "23":
                        // Area is (a + b)·c/2. Worked: a = 2, b = 4, c = 3 gives 9. Incomplete
                        // input gives the same one-more or two-more prompts as the a, b, c case
                        // earlier.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        else
                        {
                            if (ToNumber(arecorded_out) + ToNumber(brecorded_out) + ToNumber(crecorded_out) > 1d)
                            {
                                __main_directionslabel.Text = __main_lang("Enter one additional input");
                            }
                            else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded))
                            {
                                __main_directionslabel.Text = __main_lang("Enter two additional inputs");
                            }
                        }
                        break;

                    case "24":
                        // Needs all five inputs. Area is ((e + d)·a + b·d + c·e)/2. Worked: a = b
                        // = c = d = e = 1 gives (2 + 1 + 1)/2 = 2.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded) &&
                            IsTrue(var__main_drecorded) && IsTrue(var__main_erecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(einput_out) + ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            c_backuptempresult = ToText(ToNumber(cinput_out) * ToNumber(einput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        else
                        {
                            // Same text-count prompts as the four-input case, extended to four
                            // missing inputs. A count of 0 writes nothing.
                            string recordedcount = ToText(ToNumber(arecorded_out) + ToNumber(brecorded_out) + ToNumber(crecorded_out) + ToNumber(drecorded_out) + ToNumber(erecorded_out));
                            if (recordedcount == "1")
                            {
                                __main_directionslabel.Text = __main_lang("Enter four additional inputs");
                                return "";
                            }
                            if (recordedcount == "2")
                            {
                                __main_directionslabel.Text = __main_lang("Enter three additional inputs");
                                return "";
                            }
                            if (recordedcount == "3")
                            {
                                __main_directionslabel.Text = __main_lang("Enter two additional inputs");
                                return "";
                            }
                            if (recordedcount == "4")
                            {
                                __main_directionslabel.Text = __main_lang("Enter one additional input");
                                return "";
                            }
                        }
                        break;

                    // The four codes share one set of formulas with n sides: b = a/cos(π/n), c =
                    // 2a·tan(π/n), perimeter n·c and area perimeter·a/2. Whichever of a, b or c is
                    // recorded is paired with n.
                    case "30":
                    case "31":
                    case "32":
                    case "33":
                        // Codes 30–32 fix n at 5, 6 or 8 and set var__main_drecorded to "true", a
                        // field that keeps that value after this call. Code 33 reads n from the d
                        // box and relies on the user's own d flag.
                        switch (shape)
                        {
                            case "30":
                                sidecount = "5";
                                var__main_drecorded = "true";
                                break;
                            case "31":
                                sidecount = "6";
                                var__main_drecorded = "true";
                                break;
                            case "32":
                                sidecount = "8";
                                var__main_drecorded = "true";
                                break;
                            case "33":
                                sidecount = dinput_out;
                                break;
                        }

                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // n ≤ 2 is rejected. An empty d box parses as 0 and is rejected here
                            // as well.
                            if (ToNumber(sidecount) <= 2d)
                            {
                                __main_invalidinput("n " + __main_lang("must be greater than") + " 2");
                                return "";
                            }
                            // Worked: n = 6, a = 1 gives cos(π/6) ≈ 0.866, b ≈ 1.155, and c =
                            // 2·tan(π/6) ≈ 1.155.
                            tempresult = ToText(pi / ToNumber(sidecount));
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(ainput_out) / ToNumber(tempresult));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            tempresult = ToText(pi / ToNumber(sidecount));
                            tempresult = ToText(System.Math.Tan(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            // tempresult holds c and becomes the perimeter n·c. Line by line it
                            // then becomes the area perimeter·a/2. Worked: n = 6, a = 1 gives
                            // perimeter ≈ 6.928 and area ≈ 3.464.
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(sidecount));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            if (ToNumber(sidecount) <= 2d)
                            {
                                __main_invalidinput("n " + __main_lang("must be greater than") + " 2");
                                return "";
                            }
                            // From b: a = b·cos(π/n) and c = 2b·sin(π/n). Worked: n = 6, b = 1
                            // gives a ≈ 0.866, c = 1 and perimeter 6.
                            tempresult = ToText(pi / ToNumber(sidecount));
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(tempresult));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            tempresult = ToText(pi / ToNumber(sidecount));
                            tempresult = ToText(System.Math.Sin(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(sidecount));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            // Area = n·b²·sin(2π/n)/2, computed from b rather than from the
                            // derived a. Worked: n = 6, b = 1 gives 6·0.866/2 ≈ 2.598.
                            tempresult = ToText(pi / ToNumber(sidecount));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            tempresult = ToText(System.Math.Sin(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(tempresult));
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(tempresult));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(sidecount));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            if (ToNumber(sidecount) <= 2d)
                            {
                                __main_invalidinput("n " + __main_lang("must be greater than") + " 2");
                                return "";
                            }
                            // From c: a = c/(2·tan(π/n)), area n·c·a/2, b = c/(2·sin(π/n)) and
                            // perimeter n·c. Worked: n = 4, c = 2 gives a = 1, area 4, b ≈ 1.414
                            // and perimeter 8.
                            tempresult = ToText(pi / ToNumber(sidecount));
                            tempresult = ToText(System.Math.Tan(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            tempresult = ToText(ToNumber(cinput_out) / ToNumber(tempresult));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            tempresult = ToText(ToNumber(cinput_out) * ToNumber(tempresult));
                            tempresult = ToText(ToNumber(sidecount) * ToNumber(tempresult));
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(pi / ToNumber(sidecount));
                            tempresult = ToText(System.Math.Sin(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            tempresult = ToText(ToNumber(cinput_out) / ToNumber(tempresult));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(cinput_out) * ToNumber(sidecount));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_drecorded))
                        {
                            // n is known but none of a, b, c is recorded, so one more input is
                            // requested.
                            __main_directionslabel.Text = __main_lang("Enter one additional input");
                        }
                        else
                        {
                            // Reached only for code 33, since the other three codes set the d flag
                            // above.
                            __main_directionslabel.Text = __main_lang("Enter") + " n(# " + __main_lang("of sides") + ")";
                        }
                        break;

                    case "40":
                        // Sides a, b and c with c² = a² + b². Area is ab/2 and perimeter a + b +
                        // c. Worked: a = 3, b = 4 gives c = 5, area 6 and perimeter 12.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(binput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            // c ≥ a keeps c² − a² non-negative. Worked: a = 3, c = 5 gives b = 4,
                            // area 6 and perimeter 12.
                            if (ToNumber(cinput_out) < ToNumber(ainput_out))
                            {
                                __main_invalidinput("c " + __main_lang("must be greater than") + " a");
                                return "";
                            }
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(c_backuptempresult) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) + ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            // Mirror with b known: a = √(c² − b²), guarded by c ≥ b.
                            if (ToNumber(cinput_out) < ToNumber(binput_out))
                            {
                                __main_invalidinput("c " + __main_lang("must be greater than") + " b");
                                return "";
                            }
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            c_backuptempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(c_backuptempresult) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(binput_out) + ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded))
                        {
                            __main_directionslabel.Text = __main_lang("Enter one additional input");
                        }
                        break;

                    case "41":
                        // Sides a, b, c and d, with area b·d/2 and perimeter a + b + c. Triples
                        // are tried in the order abc, abd, acd, bcd, and b with d alone gives the
                        // area only.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            // t = (c² + b² − a²)/(2b) and d = √(c² − t²). Each difference is
                            // checked before it is taken, so Math.Sqrt never gets a negative
                            // value. Worked: a = 3, b = 4, c = 5 gives t = 32/8 = 4, d = √(25 −
                            // 16) = 3 and area 6.
                            tempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(c_backuptempresult));
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            if (ToNumber(tempresult) < ToNumber(c_backuptempresult))
                            {
                                // An empty message goes to __main_invalidinput when the three
                                // lengths fail either check.
                                __main_invalidinput("");
                                return "";
                            }
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            tempresult = ToText(ToNumber(tempresult) / ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(tempresult));
                            c_backuptempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("");
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_dinput.Text = tempresult;
                            __main_dinput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(cinput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // Requires a ≥ d so d/a stays within the range of Math.Asin. Then c =
                            // √(a² + b² − 2ab·cos(asin(d/a))). Worked: a = 3, b = 4, d = 3 gives
                            // cos(π/2) = 0, c = 5 and perimeter 12.
                            if (ToNumber(ainput_out) < ToNumber(dinput_out))
                            {
                                __main_invalidinput("a " + __main_lang("must be greater than") + " h");
                                return "";
                            }
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(tempresult));
                            tempresult = ToText(ToNumber(dinput_out) / ToNumber(ainput_out));
                            tempresult = ToText(System.Math.Asin(ToNumber(tempresult)));
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(binput_out));
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("");
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(ainput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // b = √(a² − d²) + √(c² − d²), with both roots guarded by the a ≥ d
                            // and c ≥ d check. Worked: a = c = 5, d = 3 gives b = 4 + 4 = 8, area
                            // 12 and perimeter 18.
                            if (ToNumber(ainput_out) < ToNumber(dinput_out) || ToNumber(cinput_out) < ToNumber(dinput_out))
                            {
                                __main_invalidinput("a & c " + __main_lang("must be greater than") + " h");
                                return "";
                            }
                            tempresult = ToText(ToNumber(dinput_out) * ToNumber(dinput_out));
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(dinput_out) * ToNumber(dinput_out));
                            squaretempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(squaretempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(tempresult));
                            // c_backuptempresult keeps b for the perimeter once tempresult becomes
                            // the area.
                            c_backuptempresult = tempresult;
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(ainput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // a = √(b² + c² − 2b·√(c² − d²)), guarded by c ≥ d and by the
                            // comparison below. Worked: b = 8, c = 5, d = 3 gives √16 = 4, then 89
                            // − 64 = 25, a = 5 and perimeter 18.
                            if (ToNumber(cinput_out) < ToNumber(dinput_out))
                            {
                                __main_invalidinput("c " + __main_lang("must be greater than") + " h");
                                return "";
                            }
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            c_backuptempresult = ToText(ToNumber(dinput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            squaretempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            c_backuptempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(squaretempresult));
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("");
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(cinput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // With only b and d, the area is computed and the perimeter label is
                            // set to empty text, since no sum of sides is known.
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            __main_perimeterlabel.Text = "";
                            var__main_calculationperformed = "true";
                        }
                        else
                        {
                            // The sum covers a–e, so two or more recorded flags without a usable
                            // set ask for one more input, and exactly one asks for two.
                            if (ToNumber(arecorded_out) + ToNumber(brecorded_out) + ToNumber(crecorded_out) + ToNumber(drecorded_out) + ToNumber(erecorded_out) > 1d)
                            {
                                __main_directionslabel.Text = __main_lang("Enter one additional input");
                            }
                            else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded) || IsTrue(var__main_drecorded))
                            {
                                __main_directionslabel.Text = __main_lang("Enter two additional inputs");
                            }
                        }
                        break;

                    case "42":
                        // Same inputs as the previous case, but t = (c² − a² − b²)/(2b) and d =
                        // √(a² − t²). Worked: a = 5, b = 4, c = √73 gives t = 32/8 = 4, d = 3,
                        // area 6 and perimeter ≈ 17.544.
                        if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                        {
                            __main_defaultlabels("true");
                            tempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            tempresult = ToText(ToNumber(tempresult) / ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(tempresult));
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("");
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_dinput.Text = tempresult;
                            __main_dinput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(cinput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // c = √(a² + b² + 2b·√(a² − d²)), the sum counterpart of the previous
                            // case's relation. Worked: a = 5, b = 4, d = 3 gives √16 = 4, then 41
                            // + 32 = 73 and c ≈ 8.544.
                            if (ToNumber(ainput_out) < ToNumber(dinput_out))
                            {
                                __main_invalidinput("a " + __main_lang("must be greater than") + " h");
                                return "";
                            }
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(dinput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            squaretempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(squaretempresult));
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("");
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_cinput.Text = tempresult;
                            __main_cinput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(ainput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // The c ≥ a test is added to the c ≥ d and a ≥ d check because b is
                            // now the difference √(c² − d²) − √(a² − d²). Worked: a = 5, c = √73,
                            // d = 3 gives 8 − 4 = 4 and area 6.
                            if (ToNumber(ainput_out) < ToNumber(dinput_out) || ToNumber(cinput_out) < ToNumber(dinput_out))
                            {
                                __main_invalidinput("a & c " + __main_lang("must be greater than") + " h");
                                return "";
                            }
                            if (ToNumber(cinput_out) < ToNumber(ainput_out))
                            {
                                __main_invalidinput("c " + __main_lang("must be greater than") + " a");
                                return "";
                            }
                            tempresult = ToText(ToNumber(dinput_out) * ToNumber(dinput_out));
                            c_backuptempresult = ToText(ToNumber(ainput_out) * ToNumber(ainput_out));
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            c_backuptempresult = tempresult;
                            tempresult = ToText(ToNumber(dinput_out) * ToNumber(dinput_out));
                            squaretempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(squaretempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) - ToNumber(c_backuptempresult));
                            c_backuptempresult = tempresult;
                            __main_binput.Text = tempresult;
                            __main_binput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(ainput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // a = √(b² + c² − 2cb·cos(asin(d/c))), where c ≥ d keeps the asin
                            // argument in range. Worked: b = 4, c = √73, d = 3 gives cos = 8/√73,
                            // so 89 − 64 = 25 and a = 5.
                            if (ToNumber(cinput_out) < ToNumber(dinput_out))
                            {
                                __main_invalidinput("c " + __main_lang("must be greater than") + " h");
                                return "";
                            }
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            tempresult = ToText(ToNumber(cinput_out) * ToNumber(cinput_out));
                            c_backuptempresult = ToText(ToNumber(binput_out) * ToNumber(binput_out));
                            c_backuptempresult = ToText(ToNumber(c_backuptempresult) + ToNumber(tempresult));
                            tempresult = ToText(ToNumber(dinput_out) / ToNumber(cinput_out));
                            tempresult = ToText(System.Math.Asin(ToNumber(tempresult)));
                            tempresult = ToText(System.Math.Cos(ToNumber(tempresult)));
                            tempresult = ToText(ToNumber(tempresult) * 2d);
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(cinput_out));
                            tempresult = ToText(ToNumber(tempresult) * ToNumber(binput_out));
                            if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                            {
                                __main_invalidinput("");
                                return "";
                            }
                            tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                            tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                            __main_ainput.Text = tempresult;
                            __main_ainput.ForeColor = Color.Blue;
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(binput_out));
                            tempresult = ToText(ToNumber(tempresult) + ToNumber(cinput_out));
                            __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            var__main_calculationperformed = "true";
                        }
                        else if (IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded))
                        {
                            __main_defaultlabels("true");
                            // With only b and d, the area is computed and the perimeter label is
                            // blanked, as in the previous case.
                            tempresult = ToText(ToNumber(binput_out) * ToNumber(dinput_out));
                            tempresult = ToText(ToNumber(tempresult) / 2d);
                            __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                            __main_perimeterlabel.Text = "";
                            var__main_calculationperformed = "true";
                        }
                        else
                        {
                            // Same prompt rule as the previous case: two or more of a–e recorded
                            // asks for one more input, and exactly one asks for two.
                            if (ToNumber(arecorded_out) + ToNumber(brecorded_out) + ToNumber(crecorded_out) + ToNumber(drecorded_out) + ToNumber(erecorded_out) > 1d)
                            {
                                __main_directionslabel.Text = __main_lang("Enter one additional input");
                            }
                            else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded) || IsTrue(var__main_drecorded))
                            {
                                __main_directionslabel.Text = __main_lang("Enter two additional inputs");
                            }
                        }
                        break;

                    case "43":
                        {
                            // The angles are in the a, b, c boxes and the sides in d, e, f, and
                            // the calls pair a with d, b with e and c with f. sidea, sideb and
                            // sidec start as the "0"/"1" flag text and are replaced by the d, e, f
                            // box text once three or more flags are recorded.
                            string sidea = arecorded_out;
                            string sideb = brecorded_out;
                            string sidec = crecorded_out;
                            double recordedsum = ToNumber(arecorded_out) + ToNumber(brecorded_out) + ToNumber(crecorded_out) +
                                ToNumber(drecorded_out) + ToNumber(erecorded_out) + ToNumber(frecorded_out);
                            // Every computing branch below needs three flags, so in those branches
                            // the side variables always hold box text. Exactly two flags asks for
                            // one more input, and one flag asks for two.
                            if (recordedsum > 2d)
                            {
                                sidea = dinput_out;
                                sideb = einput_out;
                                sidec = finput_out;
                            }
                            else if (recordedsum > 1d)
                            {
                                __main_directionslabel.Text = __main_lang("Enter one additional input");
                            }
                            else if (IsTrue(var__main_arecorded) || IsTrue(var__main_brecorded) || IsTrue(var__main_crecorded) ||
                                IsTrue(var__main_drecorded) || IsTrue(var__main_erecorded) || IsTrue(var__main_frecorded))
                            {
                                __main_directionslabel.Text = __main_lang("Enter two additional inputs");
                            }

                            // With all three angles recorded, the c flag field is set to "false"
                            // and nothing is derived. That change outlives this call, so the next
                            // call sees only a and b recorded among the angles.
                            if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded))
                            {
                                var__main_crecorded = "false";
                            }
                            else if (IsTrue(var__main_drecorded) && IsTrue(var__main_erecorded) && IsTrue(var__main_frecorded))
                            {
                                // With all three sides known nothing is derived; the shared block
                                // at the end computes the area and perimeter from the d, e, f
                                // text.
                                __main_defaultlabels("true");
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded))
                            {
                                __main_defaultlabels("true");
                                // __main_thirdangle(a, b) fills the c box. __main_sinlawside is
                                // then called with the a/d pair followed by the angle whose paired
                                // side is filled, first c for f and then b for e.
                                tempresult = __main_thirdangle(ainput_out, binput_out);
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                sidec = __main_sinlawside(ainput_out, dinput_out, tempresult);
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                sideb = __main_sinlawside(ainput_out, dinput_out, binput_out);
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_erecorded))
                            {
                                __main_defaultlabels("true");
                                tempresult = __main_thirdangle(ainput_out, binput_out);
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                // Same pattern with the b/e pair known: c goes to the c box, then
                                // f and d are derived from that pair.
                                sidec = __main_sinlawside(binput_out, einput_out, tempresult);
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                sidea = __main_sinlawside(binput_out, einput_out, ainput_out);
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_brecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                tempresult = __main_thirdangle(ainput_out, binput_out);
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                // sidec already holds the f box text here, so the c/f pair is
                                // passed through it to fill e and d.
                                sideb = __main_sinlawside(tempresult, sidec, binput_out);
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                sidea = __main_sinlawside(tempresult, sidec, ainput_out);
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                            {
                                __main_defaultlabels("true");
                                tempresult = __main_thirdangle(ainput_out, cinput_out);
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                sideb = __main_sinlawside(ainput_out, dinput_out, tempresult);
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                sidec = __main_sinlawside(ainput_out, dinput_out, cinput_out);
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_erecorded))
                            {
                                __main_defaultlabels("true");
                                tempresult = __main_thirdangle(ainput_out, cinput_out);
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                // sideb already holds the e box text, so the newly found angle b
                                // and e form the known pair for f and d.
                                sidec = __main_sinlawside(tempresult, sideb, cinput_out);
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                sidea = __main_sinlawside(tempresult, sideb, ainput_out);
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                tempresult = __main_thirdangle(ainput_out, cinput_out);
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                // With the c/f pair known, the b angle just found gives e and the
                                // entered a gives d.
                                sideb = __main_sinlawside(cinput_out, finput_out, tempresult);
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                sidea = __main_sinlawside(cinput_out, finput_out, ainput_out);
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded))
                            {
                                __main_defaultlabels("true");
                                tempresult = __main_thirdangle(binput_out, cinput_out);
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                // The new angle a goes to the a box, and the a/d pair then gives e
                                // from b and f from c.
                                sideb = __main_sinlawside(tempresult, dinput_out, binput_out);
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                sidec = __main_sinlawside(tempresult, dinput_out, cinput_out);
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_erecorded))
                            {
                                __main_defaultlabels("true");
                                tempresult = __main_thirdangle(binput_out, cinput_out);
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                // sideb holds the e text, so the b/e pair gives f from c and d
                                // from the new angle a.
                                sidec = __main_sinlawside(binput_out, sideb, cinput_out);
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                sidea = __main_sinlawside(binput_out, sideb, tempresult);
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_brecorded) && IsTrue(var__main_crecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                tempresult = __main_thirdangle(binput_out, cinput_out);
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                // The c/f pair gives e from b and d from the new angle a.
                                sideb = __main_sinlawside(cinput_out, finput_out, binput_out);
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                sidea = __main_sinlawside(cinput_out, finput_out, tempresult);
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_drecorded) && IsTrue(var__main_erecorded))
                            {
                                __main_defaultlabels("true");
                                // __main_sinlawangle(d, a, e) gives angle b. An empty result is
                                // treated as invalid input and stops before any box is written;
                                // otherwise the third angle and f follow.
                                tempresult = __main_sinlawangle(dinput_out, ainput_out, einput_out);
                                if (LCompareEqual(tempresult, ""))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(ainput_out, tempresult);
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                sidec = __main_sinlawside(ainput_out, dinput_out, tempresult);
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_drecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                // __main_sinlawangle(d, a, f) gives angle c, guarded the same way,
                                // then b and e follow from the a/d pair.
                                tempresult = __main_sinlawangle(dinput_out, ainput_out, finput_out);
                                if (LCompareEqual(tempresult, ""))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(ainput_out, tempresult);
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                sideb = __main_sinlawside(ainput_out, dinput_out, tempresult);
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_arecorded) && IsTrue(var__main_erecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                // __main_coslawside(e, a, f) gives d first, and an empty result
                                // stops the branch. The new side then feeds __main_sinlawangle for
                                // b, and the third angle gives c.
                                sidea = __main_coslawside(einput_out, ainput_out, finput_out);
                                if (LCompareEqual(sidea, ""))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                tempresult = __main_sinlawangle(sidea, ainput_out, einput_out);
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(ainput_out, tempresult);
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded) && IsTrue(var__main_erecorded))
                            {
                                __main_defaultlabels("true");
                                // sideb and sidea hold the e and d text here, so this call is
                                // __main_sinlawangle(e, b, d), which gives angle a.
                                tempresult = __main_sinlawangle(sideb, binput_out, sidea);
                                if (LCompareEqual(tempresult, ""))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(binput_out, tempresult);
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                sidec = __main_sinlawside(binput_out, einput_out, tempresult);
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_brecorded) && IsTrue(var__main_drecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                // __main_coslawside(d, b, f) gives e, then __main_sinlawangle(e,
                                // b, f) gives c. Each empty result is checked separately before
                                // the next step.
                                sideb = __main_coslawside(dinput_out, binput_out, finput_out);
                                if (LCompareEqual(sideb, ""))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                tempresult = __main_sinlawangle(sideb, binput_out, finput_out);
                                if (LCompareEqual(tempresult, ""))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(binput_out, tempresult);
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_brecorded) && IsTrue(var__main_erecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                // __main_sinlawangle(e, b, f) gives c, the third angle gives a,
                                // and d follows from the b/e pair.
                                tempresult = __main_sinlawangle(einput_out, binput_out, finput_out);
                                __main_cinput.Text = tempresult;
                                __main_cinput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(binput_out, tempresult);
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                sidea = __main_sinlawside(binput_out, einput_out, tempresult);
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded) && IsTrue(var__main_erecorded))
                            {
                                __main_defaultlabels("true");
                                // __main_coslawside(d, c, e) gives f, then __main_sinlawangle(f,
                                // c, d) gives a. Each empty result stops the branch with
                                // __main_invalidinput.
                                sidec = __main_coslawside(dinput_out, cinput_out, einput_out);
                                if (LCompareEqual(sidec, ""))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                __main_finput.Text = sidec;
                                __main_finput.ForeColor = Color.Blue;
                                tempresult = __main_sinlawangle(sidec, cinput_out, dinput_out);
                                if (LCompareEqual(tempresult, ""))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(cinput_out, tempresult);
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_crecorded) && IsTrue(var__main_drecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                // a and b are written before e is found. An empty e returns
                                // without calling __main_invalidinput and leaves those two boxes
                                // filled.
                                tempresult = __main_sinlawangle(finput_out, cinput_out, dinput_out);
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(cinput_out, tempresult);
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                sideb = __main_sinlawside(cinput_out, finput_out, tempresult);
                                if (LCompareEqual(sideb, ""))
                                {
                                    return "";
                                }
                                __main_einput.Text = sideb;
                                __main_einput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }
                            else if (IsTrue(var__main_crecorded) && IsTrue(var__main_erecorded) && IsTrue(var__main_frecorded))
                            {
                                __main_defaultlabels("true");
                                // sidec and sideb hold the f and e text, so this call is
                                // __main_sinlawangle(f, c, e), which gives b. a and d follow from
                                // the c/f pair.
                                tempresult = __main_sinlawangle(sidec, cinput_out, sideb);
                                __main_binput.Text = tempresult;
                                __main_binput.ForeColor = Color.Blue;
                                tempresult = __main_thirdangle(cinput_out, tempresult);
                                __main_ainput.Text = tempresult;
                                __main_ainput.ForeColor = Color.Blue;
                                sidea = __main_sinlawside(cinput_out, sidec, tempresult);
                                __main_dinput.Text = sidea;
                                __main_dinput.ForeColor = Color.Blue;
                                var__main_calculationperformed = "true";
                            }

                            // Shared area step: t = (c'² − a'² − b'²)/(2b'), height √(a'² − t²)
                            // and area b'·height/2, using sidea, sideb and sidec as a', b', c'.
                            // Worked: 3, 4, 5 gives t = 0, height 3, area 6 and perimeter 12. It
                            // runs whenever the flag is "true", including a value left from an
                            // earlier call.
                            if (IsTrue(var__main_calculationperformed))
                            {
                                // sideb is compared as text before it becomes a divisor, so only
                                // the exact text "0" is caught here.
                                if (LCompareEqual(sideb, "0"))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                double numerator = ToNumber(sidec) * ToNumber(sidec) - ToNumber(sidea) * ToNumber(sidea) - ToNumber(sideb) * ToNumber(sideb);
                                tempresult = ToText(numerator / (2d * ToNumber(sideb)));
                                tempresult = ToText(ToNumber(tempresult) * ToNumber(tempresult));
                                c_backuptempresult = ToText(ToNumber(sidea) * ToNumber(sidea));
                                // Rejects side sets where t² exceeds a'², which would give
                                // Math.Sqrt a negative argument.
                                if (ToNumber(c_backuptempresult) < ToNumber(tempresult))
                                {
                                    __main_invalidinput("");
                                    return "";
                                }
                                tempresult = ToText(ToNumber(c_backuptempresult) - ToNumber(tempresult));
                                tempresult = ToText(System.Math.Sqrt(ToNumber(tempresult)));
                                tempresult = ToText(ToNumber(sideb) * ToNumber(tempresult) / 2d);
                                __main_arealabel.Text = __main_fitdecimalnumber(tempresult, "false");
                                tempresult = ToText(ToNumber(sidea) + ToNumber(sideb) + ToNumber(sidec));
                                __main_perimeterlabel.Text = __main_fitdecimalnumber(tempresult, "true");
                            }
                            // Returns directly rather than breaking out of the switch; the result
                            // is the same empty text.
                            return "";
                        }

                    default:
                        // An unrecognised shape code writes nothing and returns.
                        return "";
                }
                // Reached by every case that breaks; the returned text is empty here as on every
                // other path.
                return "";
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a parse failure in ToNumber, is passed to ShowError with
                // the method name. Boxes and labels written before the failure keep their new
                // values.
                ShowError(ex, "__main_calculateresult");
                return "";
            }
        }
    }
}
