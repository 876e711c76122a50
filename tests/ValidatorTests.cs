/*
 * Feeds strings into the TextMeshPro input validators one character at a time and checks the
 * resulting text, caret position and refused characters.
 */
using TMPro;
using Xunit;

public class ValidatorTests
{
    /// <summary>
    /// Starts from empty text and caret 0 and passes both by ref, so each call sees the previous
    /// call's result. A return of (char)0 counts that character as refused.
    /// </summary>
    static string Type(TMP_InputValidator validator, string typed, out int pos, out string refused)
    {
        string text = "";
        pos = 0;
        refused = "";
        foreach (char ch in typed)
        {
            if (validator.Validate(ref text, ref pos, ch) == (char)0)
            {
                refused += ch;
            }
        }
        return text;
    }

    [Fact]
    public void DigitValidatorTakesDigitsOnly()
    {
        // The "a" is refused, so only the two digits are kept and the caret ends at 2.
        Assert.Equal("12", Type(new TMP_DigitValidator(), "1a2", out int pos, out string refused));
        Assert.Equal(2, pos);
        Assert.Equal("a", refused);
    }

    [Fact]
    public void PhoneValidatorFormatsAndRefusesNonDigits()
    {
        // After the refused x, the ten digits 5551234567 are formatted with parentheses, a space
        // and a dash into 14 characters, with the caret at the end.
        Assert.Equal("(555) 123-4567", Type(new TMP_PhoneNumberValidator(), "55x51234567", out int pos, out string refused));
        Assert.Equal(14, pos);
        Assert.Equal("x", refused);
    }

    [Fact]
    public void PhoneValidatorAddsPunctuationThatIsMissing()
    {
        TMP_PhoneNumberValidator validator = new TMP_PhoneNumberValidator();
        string text = "(555";
        int pos = 4;
        // The validator inserts ") " before the fourth digit. On the second call pos keeps its
        // value from the first call instead of the new text's length of 9. The expected result
        // still appends "-4", and pos becomes 11, the new length.
        validator.Validate(ref text, ref pos, '1');
        Assert.Equal("(555) 1", text);
        text = "(555) 123";
        validator.Validate(ref text, ref pos, '4');
        Assert.Equal("(555) 123-4", text);
        Assert.Equal(11, pos);
    }
}
