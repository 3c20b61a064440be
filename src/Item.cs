/*
 * Plain data for a collectible, with a name, a description, an id and an active flag.
 */
using UnityEngine;

public class Item 
{
    private bool _active;

    public bool active { get { return _active; } }

    public readonly int id;

    public readonly string name;

    public readonly string description;

    /// <summary>
    /// Private, so every Item is built with its name, description and id.
    /// </summary>
    private Item()
    {

    }

    public Item(string name, string description,int id)
    {
        this.name = name;
        this.description = description;
        this.id = id;
    }

    public void SetActive(bool state)
    {
        _active = state;
    }

    public Prop ToProp()
    {
        return new Prop(name, description);
    }
}
