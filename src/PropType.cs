/*
 * Pack: a click puts the prop into the ItemPack. Click: a MergeProp acts on the click.
 */
public enum PropType
{
    Pack,
    Click
}
