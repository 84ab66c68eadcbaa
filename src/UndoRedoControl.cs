/*
 * Keeps an undo history of a texture as PNG files named by the static position under
 * persistentDataPath/undoStack. AddInitialStack writes the current slot, AddActionToStack advances
 * and writes, and Undo steps back and loads that slot into Painter.baseTex. Undo and ClearActions
 * set the undo button from position. Start must run before the static methods, since they use
 * undoPointer.
 */
using System.IO;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UndoRedoControl : MonoBehaviour
{
    private static int position;
    public Button undoButton;    
    private static Button undoPointer;

    String path;
    int increment;

    void Start()
    {
        undoPointer = undoButton;

        try
        {
            DirectoryInfo d = new DirectoryInfo(Application.persistentDataPath + "/");
            d.CreateSubdirectory(Application.persistentDataPath + "/undoStack");
        }
        catch (Exception e)
        {
            Debug.Log(e);            
        }

    }

    public void Undo()
    {
        StartCoroutine(_Undo());
    }

    IEnumerator _Undo()
    {
        position--;
        if (position > 0) undoPointer.interactable = true;
        else undoPointer.interactable = false;

        WWW www = new WWW("file:///" + Application.persistentDataPath + "/undoStack/" + position + ".png");
        yield return www;

        Texture2D loaded = www.texture;
        // SetPixels needs the loaded PNG to have the same size as Painter.baseTex; the temporary
        // texture is destroyed after copying.
        Painter.baseTex.SetPixels(loaded.GetPixels());
        Painter.baseTex.Apply();
        Destroy(loaded);
        www.Dispose();
        yield break;
    }

    public static void AddActionToStack(Texture2D texToSave)
    {
        position++;
        var bytes = texToSave.EncodeToPNG();
        // Example: after ClearActions and AddInitialStack, 0.png holds the start. Two actions
        // write 1.png and 2.png, and Undo moves to 1 and loads 1.png; a new action then overwrites
        // 2.png.
        var pngPath = Path.Combine(Application.persistentDataPath + "/undoStack", position + ".png");
        File.WriteAllBytes(pngPath, bytes);
        if (position > 0) undoPointer.interactable = true;
    }

    public static void AddInitialStack(Texture2D texToSave)
    {
        var bytes = texToSave.EncodeToPNG();
        var pngPath = Path.Combine(Application.persistentDataPath + "/undoStack", position + ".png");
        File.WriteAllBytes(pngPath, bytes);
    }

    public static void ClearActions()
    {
        try
        {
            Directory.Delete(Application.persistentDataPath + "/undoStack", true);            
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        DirectoryInfo d = Directory.CreateDirectory(Application.persistentDataPath);
        d.CreateSubdirectory("undoStack");
        position = 0;
        undoPointer.interactable = false;
    }
}
