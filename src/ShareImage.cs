using UnityEngine;
using System;
using System.Collections;
using System.IO;
using UnityEngine.UI;
/// <summary>
/// Captures the screen with the promo overlay shown, saves it as PNG and opens the Android share
/// sheet.
/// </summary>
public class ShareImage : MonoBehaviour
{


public GameObject promos;     
    
    
    

   public void takeScreenShotAndShare()
      {
          StartCoroutine(takeScreenshotAndSave());
             
      }

      private IEnumerator takeScreenshotAndSave()
      {
          string path = string.Empty;
           // The overlay is enabled before the wait, so it is drawn in the frame that gets
           // captured.
           promos.SetActive(true);
          // ReadPixels needs the finished frame, so it runs only after end of frame.
          yield return new WaitForEndOfFrame();
          promos.SetActive(true);
          // Full-screen capture. For example, 1280x720 gives a 1280x720 texture.
          Texture2D screenImage = new Texture2D(Screen.width, Screen.height);
          //Get Image from screen
          screenImage.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0);
          screenImage.Apply();
          // Hidden right after reading, so the overlay appears only in the saved image.
          promos.SetActive(false);
          //Convert to png
          byte[] imageBytes = screenImage.EncodeToPNG();
          Destroy(screenImage);

          // CreateDirectory does nothing if the folder exists. Each share overwrites the same
          // GamePromo.png.
          Directory.CreateDirectory(Application.persistentDataPath + "/Renlano");
          path = Application.persistentDataPath +"/Renlano/GamePromo.png";

          File.WriteAllBytes(path, imageBytes);
          StartCoroutine(shareScreenshot(path));
      }

      private IEnumerator shareScreenshot(string destination)
      {
          string ShareSubject = "Real car parking simulator 3d";      
          string shareLink = "Link: \nhttps://play.google.com/store/apps/details?id=com.example.carparking";
          string textToShare = "Download and play top game from PlayStore.";
          Debug.Log(destination);
          // AndroidJavaClass works only on the device, so the editor just logs the path.
          if (!Application.isEditor)
          {

              //create an intent from android.content.Intent Package
              AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
              AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
              intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

              //create a URI from the image file by calling a static method parse from the "android.net.Uri"
              AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");

              AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);

              //put extra stream attaches image in intent object
              intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);

              //put extra intent key is EXTRA_TEXT and value of it as string passed as parameter
              intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), textToShare + shareLink);

            //put extra intent key is EXTRA_SUBJECT and value of it as string passed as parameter
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), ShareSubject);

              //set the type of file
              intentObject.Call<AndroidJavaObject>("setType", "image/png");
              AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
              AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
              currentActivity.Call("startActivity", intentObject);

          }

          // The coroutine must yield at least once. Everything above runs in its first step.
          yield return null;

      }
}
