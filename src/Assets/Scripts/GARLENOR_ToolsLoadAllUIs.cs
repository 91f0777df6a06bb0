/*
 * Loads a UI prefab, either from an asset bundle fetched with WWW or directly from Resources, and
 * hands the created object back through a ref parameter. In WWW mode the load is a small state
 * machine that must be called repeatedly until updateInitAssets turns false. LoadFile supplies the
 * per-platform bundle URL, and UnLoadAllAssets later releases the bundle held in the same
 * instance's request field.
 */
using UnityEngine;

public class GARLENOR_ToolsLoadAllUIs  {
    /// <summary>
    /// Step of the WWW load: 0 idle, 1 start the request, 2 poll it.
    /// </summary>
    int initAssetsState;
    WWW www_LoadAnnoucement;
    public bool updateInitAssets = true;
    bool isSuccessInitAssets;
    string strFilePath;
    public void InitAssets_Annoucement(ref GameObject allUIObjs, int switchWWWAndResLoad, string strPath, string fileName)
    {

        if (switchWWWAndResLoad == 0)//www
        {
            switch (initAssetsState)
            {
                // Each call advances at most one step, so a WWW load needs at least three calls:
                // idle to 1, start the request, then poll until it is done.
                case 0:
                    initAssetsState = 1;

                    break;
                case 1:
                    strFilePath = LoadFile(strPath, fileName);
                    www_LoadAnnoucement = new WWW(strFilePath);
                    initAssetsState = 2;


                    break;
                case 2:
                    // While the request is still running with no error, neither branch runs and
                    // the next call polls again.
                    if (www_LoadAnnoucement.error == null && www_LoadAnnoucement.isDone)
                    {




    
                        // The asset inside the bundle is looked up by fileName, the same name used
                        // to build the URL, without the extension.
                        allUIObjs = (GameObject)Object.Instantiate(www_LoadAnnoucement.assetBundle.Load(fileName));
                        allUIObjs.name = "allUI";
                        allUIObjs.transform.position = new Vector3(0, 0, 0);

                        initAssetsState = 0;
                        updateInitAssets = false;
                        isSuccessInitAssets = true;
                        Debug.Log("asset=============isdone===" + strFilePath);
                    }
                    else if (www_LoadAnnoucement.error != null)
                    {
                        initAssetsState = 0;
                        updateInitAssets = false;
                        isSuccessInitAssets = false;
                    }
                    break;
                case 3:
                    break;
            }
        }
        else//resLoad
        {
            Debug.Log("KKKKKKKK============" + strPath + "/" + fileName);
            // Resources mode finishes in a single call, loading from the path strPath + "/" +
            // fileName.
            allUIObjs = (GameObject)Object.Instantiate(Resources.Load(strPath + "/" + fileName, typeof(GameObject)));
            allUIObjs.name = "allUI";
            allUIObjs.transform.position = new Vector3(0, 0, 0);
            updateInitAssets = false;
            isSuccessInitAssets = true;


        }




    }

    #region load file and unload file only  
    public static string LoadFile(string pathName, string fileName)
    {
        string strPath = string.Empty;


        if (Application.platform == RuntimePlatform.Android)
        {
            strPath = "jar:file://" + Application.dataPath + "!/assets/" + pathName + "/" + fileName + ".unity3d";

        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iOS, the last 9 characters of persistentDataPath are cut off before
            // "/Library/Caches/" is appended.
            strPath = "file://" + Application.persistentDataPath.Substring(0, Application.persistentDataPath.Length - 9) + "/Library/Caches/" + pathName + "/" + fileName + ".unity3d";


        }
        else
        {
            strPath = "file:///" + Application.dataPath + "/" + pathName + "/" + fileName + ".unity3d";

        }


        return strPath;


    }
    /// <summary>
    /// WWW mode only works after InitAssets_Annoucement has created the request on this same
    /// instance. The instantiated object is shifted 100 units along x, and the caller's reference
    /// is cleared.
    /// </summary>
    public void UnLoadAllAssets(ref GameObject allUIObjs, int switchWWWAndResLoad)
    {

        if (switchWWWAndResLoad == 0)//www
        {
            if (allUIObjs != null)
            {
                allUIObjs.transform.position = allUIObjs.transform.position + new Vector3(100, 0, 0);
            }
            // Unload(true) also destroys the objects loaded from the bundle, not just the bundle
            // itself.
            www_LoadAnnoucement.assetBundle.Unload(true);
            www_LoadAnnoucement.Dispose();

            if (allUIObjs != null)
            {
                allUIObjs = null;
            }
        }
        else
        {


        }

    }
    #endregion
}
