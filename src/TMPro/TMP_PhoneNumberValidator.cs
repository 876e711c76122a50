/*
 * Builds a (###) ###-#### string one digit at a time. The current text length picks where the
 * digit goes, and brackets, a space or a hyphen are added around it. Each case sets pos to a fixed
 * value. Any other character is rejected by returning char 0.
 */
using System;

using UnityEngine;


namespace TMPro
{
    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        // (###) ###-####
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // Logs on every call, whether the character is accepted or not.
            Debug.Log("Trying to validate...");
            if (ch < '0' || ch > '9')
                return (char)0;

            // In normal typing, lengths 4, 5 and 9 are skipped. They occur when some punctuation
            // is missing, and the missing part is added before the digit. For example, "(123) 456"
            // plus '7' gives "(123) 456-7".
            switch (text.Length)
            {
                case 0: // ( 
                    // Starts the bracket: '5' gives "(5" with pos 2.
                    text = "(" + ch;
                    pos = 2;
                    break;
                case 1: // (# 
                    text += ch;
                    pos = 2;
                    break;
                case 2: // (## 
                    text += ch;
                    pos = 3;
                    break;
                case 3: // (###
                    // ch + ") " concatenates as a string: "(12" plus '3' gives "(123) " with pos
                    // 6, closing the bracket and adding the space at once.
                    text += ch + ") ";
                    pos = 6;
                    break;
                case 4: // (###)
                    text += ") " + ch;
                    pos = 7;
                    break;
                case 5: // (###) 
                    text += " " + ch;
                    pos = 7;
                    break;
                case 6: // (###) #
                    text += ch;
                    pos = 7;
                    break;
                case 7: // (###) ##
                    text += ch;
                    pos = 8;
                    break;
                case 8: // (###) ###
                    text += ch + "-";
                    pos = 10;
                    break;
                case 9: // (###) ###-
                    text += "-" + ch;
                    pos = 11;
                    break;
                case 10: // (###) ###-#
                    text += ch;
                    pos = 11;
                    break;
                case 11: // (###) ###-##
                    text += ch;
                    pos = 12;
                    break;
                case 12: // (###) ###-###
                    text += ch;
                    pos = 13;
                    break;
                case 13: // (###) ###-####
                    text += ch;
                    pos = 14;
                    break;
                // At 14 or more characters the number is full. The text stays unchanged and pos is
                // held at 14, but the digit is still returned.
                default: // (###) ###-####<
                    pos = 14;
                    break;
            }

            return ch;
        }
    }
}
