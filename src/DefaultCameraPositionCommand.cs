/*
 * Picks a camera position from the screen's aspect ratio and applies it to the main camera and the
 * line manager camera. It also stores that position and the matching device type in the model.
 */
using UnityEngine;
using Command;
using IoC;
using System;

public class DefaultCameraPositionCommand : ICommand {


    public DefaultCameraPositionCommand()
    {

    }

    [Inject]
    public CameraModel model { private get; set; }

    public void Execute()
    {
        SetCameraPosition();
    }

    private void SetCameraPosition()
    {
        int w = Screen.width;
        int h = Screen.height;

        double aspectRatio = (double) w / (double) h;

        // Rounded to one decimal: 1136x640 gives 1.775, rounded to 1.8 (iPhone5 branch); 960x640
        // gives 1.5 (iPhone4); 1024x768 gives 1.333, rounded to 1.3 (iPad).
        double ratio = Math.Round(aspectRatio, 1, MidpointRounding.AwayFromZero);
        // Ratios below 1.3 keep this default position and leave cameraType unchanged.
        Vector3 cameraPosition = model.iPhone5CameraPosition;

        if (ratio >= 1.7)
        {

            cameraPosition = model.iPhone5CameraPosition;

            model.cameraType = CameraType.iPhone5;
            Debug.Log("iphone 5" ); 

          
        }
        else if (ratio >= 1.5)
        {

            cameraPosition = model.iPhone4CameraPosition;
            model.cameraType = CameraType.iPhone4;

            Debug.Log("iphone 4" );
        }
        else if (ratio >= 1.3)
        {

            cameraPosition = model.iPadCameraPosition;
            model.cameraType = CameraType.iPad;

            Debug.Log("ipad camera position");
        }
           
        
        Camera.main.gameObject.transform.position = cameraPosition;
        model.lineManagerCamera.position = cameraPosition;

        model.cameraPosition = cameraPosition;
        
    }   
}
