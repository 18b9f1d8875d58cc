namespace jalrato
{
/// <summary>
/// Carries a string with an event, such as a phone key.
/// </summary>
public class StringArgs : System.EventArgs
{
    public string value;

    public StringArgs(string value)
    {
        this.value = value;
    }
}
}
