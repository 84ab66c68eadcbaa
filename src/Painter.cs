using UnityEngine;

/// <summary>
/// The drawing mini-game's canvas texture, which UndoRedoControl restores on undo.
/// </summary>
public static class Painter
{
    public static Texture2D baseTex;
}
