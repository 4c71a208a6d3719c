/*
 * Appends numbers to a StringBuilder digit by digit, without converting them to strings first. The
 * uint overload that takes padding, pad character and base does the real work. The int overloads
 * write a minus sign and pass it the magnitude, and the float overload splits a value into whole
 * and fractional parts and formats each through the integer paths. The shorter overloads only fill
 * in defaults: no padding, '0' as the pad character, base 10 and five decimal places. Each returns
 * the same builder so calls can be chained.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public static class StringBuilderExtensions
    {
        /// <summary>
        /// Digit lookup for bases up to 16; base_val must be from 2 to 16, since a larger base
        /// indexes past this table and base 1 never ends the digit count.
        /// </summary>
        private static readonly char[] ms_digits = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 
                                               'A', 'B', 'C', 'D', 'E', 'F'};
        private static readonly uint ms_default_decimal_places = 5;
        private static readonly char ms_default_pad_char = '0';

        public static StringBuilder Concat(this StringBuilder string_builder, uint uint_val, uint pad_amount, char pad_char, uint base_val)
        {
            // Determine how many chars this value needs
            uint num_chars_needed = 0;
            uint val_copy = uint_val;
            // The do-while counts at least one digit, so zero is written as "0"; 255 in base 16
            // needs two digits.
            do
            {
                val_copy /= base_val;
                num_chars_needed++;
            }
            while (val_copy > 0);

            // Pad to front of string with pad_char chars
            string_builder.Append(pad_char, (int)Math.Max(pad_amount, num_chars_needed));

            // Append digits to end of StringBuilder
            int insert_pos = string_builder.Length;
            // The pad characters act as placeholders that are overwritten from the end, least
            // significant digit first. For 42 with pad 5, "00000" becomes "00002" and then
            // "00042".
            for (; num_chars_needed > 0; num_chars_needed--)
            {
                --insert_pos;
                string_builder[insert_pos] = ms_digits[uint_val % base_val];
                uint_val /= base_val;
            }

            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, uint uint_val)
        {
            string_builder.Concat(uint_val, 0, ms_default_pad_char, 10);
            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, uint uint_val, uint pad_amount)
        {
            string_builder.Concat(uint_val, pad_amount, ms_default_pad_char, 10);
            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, uint uint_val, uint pad_amount, char pad_char)
        {
            string_builder.Concat(uint_val, pad_amount, pad_char, 10);
            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, int int_val, uint pad_amount, char pad_char, uint base_val)
        {
            if (int_val < 0)
            {
                string_builder.Append('-');
                // Negating inside unchecked keeps int.MinValue working: -(-2147483648) wraps back
                // to itself, and the uint cast yields 2147483648.
                uint uint_val = unchecked((uint)(-int_val));
                // The sign sits outside the padding, so -42 with pad 4 gives "-0042".
                string_builder.Concat(uint_val, pad_amount, pad_char, base_val);
            }
            else
            {
                string_builder.Concat((uint)int_val, pad_amount, pad_char, base_val);
            }

            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, int int_val)
        {
            string_builder.Concat(int_val, 0, ms_default_pad_char, 10);
            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, int int_val, uint pad_amount)
        {
            string_builder.Concat(int_val, pad_amount, ms_default_pad_char, 10);
            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, int int_val, uint pad_amount, char pad_char)
        {
            string_builder.Concat(int_val, pad_amount, pad_char, 10);
            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, float float_val, uint decimal_places, uint pad_amount, char pad_char)
        {
            if (decimal_places == 0)
            {
                // Pad will be handled within the int Concat function
                int int_temp;
                if (float_val >= 0)
                {
                    // Rounds half away from zero before truncating, so 2.5 gives 3 and -2.5 gives
                    // -3.
                    int_temp = (int)(float_val + 0.5f);
                }
                else
                {
                    int_temp = (int)(float_val - 0.5f);
                }
                string_builder.Concat(int_temp, pad_amount, pad_char);
            }
            else
            {
                // Put the whole number part of float_val into the string
                int int_part = (int)float_val;
                // The cast truncates toward zero, so for -0.5 the whole part is 0 and the minus
                // sign is written before it; the output is "-0.50000".

                // Put the decimal part of float_val into the string
                float float_part = Math.Abs(float_val - int_part);
                // The requested count is saved because the loop below counts decimal_places down
                // to zero.
                uint fraction_digits = decimal_places;
                uint fraction_scale = 1;
                for (; decimal_places > 0; decimal_places--)
                {
                    float_part *= 10;
                    fraction_scale *= 10;
                }
                // Round correctly so we don't have to display all the least significant digits
                float_part += 0.5f;
                uint fraction_val = (uint)float_part;
                // Rounding can carry into the whole part. 1.999999 with 5 places scales to about
                // 99999.9, and adding 0.5 makes 100000, which equals the scale. The fraction then
                // becomes 0 and the whole part 2, giving "2.00000".
                if (fraction_val >= fraction_scale)
                {
                    fraction_val -= fraction_scale;
                    int_part += (float_val < 0) ? -1 : 1;
                }
                // The int overload writes no sign for zero, so a negative value between -1 and 0
                // gets its minus sign here.
                if (float_val < 0 && int_part == 0)
                {
                    string_builder.Append('-');
                }
                // pad_amount applies to the whole part only, while the fraction is zero-padded to
                // the decimal count; 3.05 with 2 places turns fraction 5 into "05", giving "3.05".
                string_builder.Concat(int_part, pad_amount, pad_char);
                string_builder.Append('.');
                // Fill out with 0s to the needed length
                string_builder.Concat(fraction_val, fraction_digits, '0');
            }

            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, float float_val)
        {
            string_builder.Concat(float_val, ms_default_decimal_places, 0, ms_default_pad_char);
            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, float float_val, uint decimal_places)
        {
            string_builder.Concat(float_val, decimal_places, 0, ms_default_pad_char);
            return string_builder;
        }

        public static StringBuilder Concat(this StringBuilder string_builder, float float_val, uint decimal_places, uint pad_amount)
        {
            string_builder.Concat(float_val, decimal_places, pad_amount, ms_default_pad_char);
            return string_builder;
        }
    }

}
