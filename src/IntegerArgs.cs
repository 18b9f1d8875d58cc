namespace jalrato
{
/// <summary>
/// Carries an int with an event, such as a poster, screw or lane index.
/// </summary>
public class IntegerArgs : System.EventArgs
{
    public int value;

    public IntegerArgs(int value)
    {
        this.value = value;
    }
}
}
