/*
 * Turns a raw integer reading into display text by scaling it with a multiplier, a divisor and a
 * decimal count taken from an INI string such as "1/10:1". Set parses and checks that string,
 * SetMinus picks signed or unsigned reading of the low 16 bits, and ToDisp(int) narrows the value
 * and then calls ToDisp(double) to do the scaling and formatting.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

    [Serializable()]
    public class ConversionFormula
    {
        private int division;
        private int multiplication;
        private int decimal2;
        private bool isMinus;
        /// <summary>
        /// The defaults give a multiplier of zero, so ToDisp shows zero in the chosen format until
        /// Set or Multiplication supplies a real factor.
        /// </summary>
        public ConversionFormula()
        {
            division = 1;
            multiplication = 0;
            decimal2 = 0;
            isMinus = false;
        }

        public string ToDisp(int value)
        {
            double dispVal = 0;
            // In the default unchecked context the casts keep only the low 16 bits, so 65535 shows
            // as -1 when signed and as 65535 when unsigned.
            if (isMinus)
            {
                Int16 val = (Int16)value;
                dispVal = val;
            }
            else
            {
                UInt16 val = (UInt16)value;
                dispVal = val;
            }
            string ret = ToDisp(dispVal);
            return ret;
        }
        public string ToDisp(double value)
        {
            string format = null;
            try
            {
                if (division == 0)
                {
                    throw new ArgumentException();
                }
                // The double operand makes this floating-point math, so with "1/10:1" a reading of
                // 1234 becomes 123.4 and shows as "123.4".
                double dVal = value * multiplication / division;
                format = String.Format("F{0}", decimal2);
                string ret;
                ret = dVal.ToString(format);
                return (ret);
            }
            catch
            {
                throw new ArgumentException("INIファイルのConversionFormulaの値が不正です。");
            }
        }
        public void Set(string iniData)
        {
            Match match = null;
            Regex re = null;
            try
            {
                // The pattern is not anchored, so the first "digits/digits:digits" anywhere in the
                // text is used, and a sign or space inside it prevents a match.
                re = new Regex("(?<multi>[0-9]+)/(?<div>[0-9]+):(?<dec>[0-9]+)");
                match = re.Match(iniData);
                // With no match the groups are empty and Parse throws, and too many digits
                // overflow; both go to the catch below, and fields assigned before the failure
                // keep their new values.
                division = int.Parse(match.Groups["div"].Value);
                multiplication = int.Parse(match.Groups["multi"].Value);
                decimal2 = int.Parse(match.Groups["dec"].Value);
                if (division == 0 || decimal2 < 0 || decimal2 > 99)
                {
                    throw new ArgumentException();
                }
            }
            catch
            {
                throw new ArgumentException("INIファイルのConversionFormulaの値が不正です。");
            }
        }
        public void SetMinus(bool isMinus)
        {
            this.isMinus = isMinus;
        }

        public int Division
        {
            get
            {
                int ret;
                ret = division;
                return ret;
            }
            set
            {
                // The setters skip the checks in Set, so a divisor of zero set here is only
                // rejected later by ToDisp.
                division = value;
            }
        }
        public int Multiplication
        {
            get
            {
                int ret;
                ret = multiplication;
                return (ret);
            }
            set
            {
                multiplication = value;
            }
        }
        public int Decimal
        {
            get
            {
                int ret;
                ret = decimal2;
                return (ret);
            }
            set
            {
                decimal2 = value;
            }
        }
    }
