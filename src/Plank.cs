/// <summary>
/// Action is empty, so calling it has no effect.
/// </summary>
public class Plank : BaseProp
{
    public void Action()
    {

    }
}
