/*
 * Shows an on-screen button that toggles the car's geri flag and swaps the button background
 * between the ileri and geri textures. Start sets ileri only when geri is already false.
 */
using UnityEngine;

public class vites : MonoBehaviour {

	public Texture2D ileri;
	public Texture2D geri;
	public jCar car;
	public GUIStyle vitesstyle;

	// Use this for initialization
	void Start () {
	
		if(car.geri==false)
		{
			 vitesstyle.normal.background = ileri;
		}
	}
	
 void OnGUI()
	{
		 // Lays the GUI out in a 480×320 space stretched to the screen, so the button's Rect is in
		 // those units.
		 GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
                               new Vector3(Screen.width / 480.0f, Screen.height / 320.0f, 1.0f));        

        if(GUI.Button(new Rect(400,55,50,100),string.Empty,vitesstyle))
		{


		   if (car.geri==false)
		    {
			  car.geri=true;
			  vitesstyle.normal.background=geri;
		    }
		    else 
		    {
			car.geri=false;
			
		    vitesstyle.normal.background=ileri;
		    }



		}
	}
}
