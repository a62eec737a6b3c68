// Stand-in for Unity: the inspector and editor attributes that the game's scripts carry.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Marks a private field that JsonUtility fills, as Unity's serializer does.
    /// </summary>
    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class CreateAssetMenuAttribute : Attribute
    {
    }

    /// <summary>
    /// Keeps the label of the editor menu item that runs the method.
    /// </summary>
    public class ContextMenu : Attribute
    {
        public readonly string menuItem;

        public ContextMenu(string itemName)
        {
            menuItem = itemName;
        }
    }
}
