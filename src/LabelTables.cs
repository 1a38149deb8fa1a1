// The rename-template tokens: inserted by the token menu of the options window and the copy/move dialog,
// expanded by CopyForm.IsMatch. A run of n '#' is the sequence number with n digits.
public class LabelTables
{
    // Folder name, original name, original extension (the parts of the default name).
    public string[] ShortLabels = new string[] { "%f", "%o", "%e" };

    // Sequence number by its digit count (index 1..9); index 0 is the mark every sequence number holds.
    public string[] HelpLabels = new string[] { "#", "#", "##", "###", "####", "#####", "######", "#######", "########", "#########" };

    // Original file name, folder name, original extension.
    public string[] FirstTokens = new string[] { "%o", "%f", "%e" };

    // Created date: year (4), year (2), month, day, hour, minute, second, day of the week, date.
    public string[] SecondTokens = new string[] { "%cY", "%cy", "%cm", "%cd", "%cH", "%cM", "%cS", "%cw", "%cD" };

    // Modified date, in the same order.
    public string[] ThirdTokens = new string[] { "%mY", "%my", "%mm", "%md", "%mH", "%mM", "%mS", "%mw", "%mD" };

    // Sequence number of 1 to 10 digits.
    public string[] FourthTokens = new string[] { "#", "##", "###", "####", "#####", "######", "#######", "########", "#########", "##########" };
}
