using UnityEngine;

/// <summary>
/// Sits on "Main Camera" (tag MainCamera) and opens the level's success or failure dialog.
/// </summary>
public class GameDialogs : MonoBehaviour
{
    public GameObject successdialog;
    public GameObject faileddialog;

    public void Dia_Success()
    {
        successdialog.SetActive(true);
    }

    public void Dia_Failed()
    {
        faileddialog.SetActive(true);
    }
}
