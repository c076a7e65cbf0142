/*
 * Evaluates one Operators value on one or two doubles and returns the result; unary operators such
 * as SIN or SQRT read only Value1 and ignore Value2. Failure paths return the shared FailValue
 * instead of throwing: zero divisors for MOD and DIV, operands too large for the bitwise scaling,
 * any exception raised inside the switch, and any operator with no case.
 */
using System;

namespace GArphics
{
    /// <summary>
    /// All the operations GArphics can use, one case for each value of the Operators enum but NULL
    /// </summary>
    public static class Operator
    {
        /// <summary>
        /// Public and settable, so callers can change what every failure path returns; it starts at
        /// 0.
        /// </summary>
        public static double FailValue = 0;

        /// <summary>
        /// Despatch the operator
        /// </summary>
        /// <param name="Operator">Operator to despatch</param>
        /// <param name="Value1">First value</param>
        /// <param name="Value2">Second value</param>
        /// <returns>Operate on the value</returns>
        public static double GetValue(Operators Operator, double Value1, double Value2)
        {
            // The catch around the switch turns any exception into FailValue; for the bitwise
            // cases, this includes Convert.ToInt32 throwing on NaN.
            try
            {
                double place;
                double dScaledValue1;
                double dScaledValue2;
                switch (Operator)
                {
                    case Operators.MOD:
                        // Without this check, double % 0 yields NaN rather than throwing, so the
                        // catch would not replace it.
                        if (Value2 == 0)
                            return FailValue;
                        else
                            return Value1 % Value2;
                    case Operators.ABS:
                        return Math.Abs(Value1);
                    case Operators.AND:
                        // Scales the larger magnitude to at most nine integer digits so fractional
                        // parts survive the integer AND. For 12.5 and 3, the max log10 is 1.097,
                        // its ceiling is 2, so place is 10^7, giving 125000000 and 30000000. If
                        // both inputs are 0, place becomes infinity, the products become NaN and
                        // the conversion throws, so the result is FailValue.
                        place = Math.Pow(10, 9 - Math.Ceiling(Math.Max(Math.Log10(Math.Abs(Value1)), Math.Log10(Math.Abs(Value2)))));
                        dScaledValue1 = Value1 * place;
                        dScaledValue2 = Value2 * place;
                        if (dScaledValue1 > int.MaxValue || dScaledValue1 < int.MinValue || dScaledValue2 > int.MaxValue || dScaledValue2 < int.MinValue)
                            return FailValue;
                        else
                        {
                            // Convert.ToInt32 rounds to the nearest integer, with ties going to
                            // the even value, instead of truncating.
                            int Val1 = Convert.ToInt32(dScaledValue1);
                            int Val2 = Convert.ToInt32(dScaledValue2);
                            // The int result is divided by the double place, which undoes the
                            // scaling as a floating-point division.
                            return (Val1 & Val2) / place;
                        }
                    case Operators.OR:
                        // Uses the same scaling as AND; see the worked example there.
                        place = Math.Pow(10, 9 - Math.Ceiling(Math.Max(Math.Log10(Math.Abs(Value1)), Math.Log10(Math.Abs(Value2)))));
                        dScaledValue1 = Value1 * place;
                        dScaledValue2 = Value2 * place;
                        if (dScaledValue1 > int.MaxValue || dScaledValue1 < int.MinValue || dScaledValue2 > int.MaxValue || dScaledValue2 < int.MinValue)
                            return FailValue;
                        else
                        {
                            int Val1 = Convert.ToInt32(dScaledValue1);
                            int Val2 = Convert.ToInt32(dScaledValue2);
                            return (Val1 | Val2) / place;
                        }
                    case Operators.SIN:
                        return Math.Sin(Value1);
                    case Operators.COS:
                        return Math.Cos(Value1);
                    case Operators.TAN:
                        return Math.Tan(Value1);
                    case Operators.DIV:
                        // Without this check, double division by zero would give infinity or NaN
                        // rather than an exception.
                        if (Value2 == 0)
                            return FailValue;
                        else
                            return Value1 / Value2;
                    case Operators.MULT:
                        return Value1 * Value2;
                    case Operators.PLUS:
                        return Value1 + Value2;
                    case Operators.MINUS:
                        return Value1 - Value2;
                    // Math functions return NaN for inputs outside their domain, such as ACOS of
                    // 2, rather than throwing, so those results pass through unchanged instead of
                    // becoming FailValue.
                    case Operators.ACOS:
                        return Math.Acos(Value1);
                    case Operators.ASIN:
                        return Math.Asin(Value1);
                    case Operators.ATAN:
                        return Math.Atan(Value1);
                    case Operators.ATAN2:
                        return Math.Atan2(Value1, Value2);
                    case Operators.COSH:
                        return Math.Cosh(Value1);
                    case Operators.EXP:
                        return Math.Exp(Value1);
                    case Operators.LOG:
                        // Value2 is the base of the logarithm here, not a second operand.
                        return Math.Log(Value1, Value2);
                    case Operators.LOG10:
                        return Math.Log10(Value1);
                    case Operators.MAX:
                        return Math.Max(Value1, Value2);
                    case Operators.MIN:
                        return Math.Min(Value1, Value2);
                    case Operators.POW:
                        return Math.Pow(Value1, Value2);
                    case Operators.SINH:
                        return Math.Sinh(Value1);
                    case Operators.SQRT:
                        return Math.Sqrt(Value1);
                    case Operators.TANH:
                        return Math.Tanh(Value1);
                    // Operators without a case leave the switch and reach the final return of
                    // FailValue.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                return FailValue;
            }
            return FailValue;
        }
    }
}
