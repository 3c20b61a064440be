/// <summary>
/// Each frame, opens Light1 once Stone is gone and CandleClose is active, and opens Light2 once
/// Mirror1 is active. When both lights show, it opens BlankHole and removes this component.
/// </summary>
public class Light : BaseProp
{
    private void Update()
    {
        if (GetObj("Stone") == null && GetObj("CandleClose").activeSelf)
        {
            OpenObj("Light1");
        }
        if (GetObj("Mirror1").activeSelf)
        {
            OpenObj("Light2");
        }
        if(GetObj("Light1").activeSelf && GetObj("Light2").activeSelf)
        {
            OpenObj("BlankHole");
            Destroy(this);
        }
    }
}
