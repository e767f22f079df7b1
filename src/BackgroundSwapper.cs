/*
 * Picks the full-screen backdrop each frame from whichever named camera is enabled, reading the
 * cameras that CameraSwapper turns on and off and fetching textures by name from TextureManager.
 * The checks run in a fixed order with no else, so when several match, the last one decides the
 * texture. Some checks also read state from the objects named "key" and "Room_Posh3".
 */
using UnityEngine;

public class BackgroundSwapper : MonoBehaviour 
{
	/// <summary>
	/// Set to true on the first frame Camera_Hallway2 is enabled and never reset here. From then on
	/// the Camera_Hallway view shows hallway4_bg instead of hallway_bg.
	/// </summary>
	public bool close_door;

	
	void Start () 
	{
	}

	void Update () 
	{

		if (CameraManager.get.GetCamera ("Camera_Prison").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("prison_bg");
		}
		if (CameraManager.get.GetCamera ("Camera_Beginning").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("beginning_bg");
		}
		
		if(CameraManager.get.GetCamera("Camera_Cell").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("cell_bg");
		}
		
		if(CameraManager.get.GetCamera("Camera_Door").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("door_bg");
		}
		
		if(CameraManager.get.GetCamera("Camera_Hallway").enabled && !close_door) {
			guiTexture.texture = TextureManager.get.GetTexture ("hallway_bg");
		}
		if(CameraManager.get.GetCamera("Camera_Hallway").enabled && close_door) {
			guiTexture.texture = TextureManager.get.GetTexture ("hallway4_bg");
		}
		
		if(CameraManager.get.GetCamera("Camera_Hallway2").enabled) {
			close_door = true;
			guiTexture.texture = TextureManager.get.GetTexture ("hallway2_bg");
		}
		if(CameraManager.get.GetCamera("Camera_Hallway3").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("hallway3_bg");
		}
		
		if(CameraManager.get.GetCamera("Camera_Path").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("path_bg");
		}
		
		if(CameraManager.get.GetCamera("Camera_Path2").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("path2_bg");
		}
		// Runs after the plain Path2 check, so when key_check is true, path3_bg replaces path2_bg
		// in the same frame. Because of the &&, the "key" object is only looked up while
		// Camera_Path2 is enabled.
		if(CameraManager.get.GetCamera("Camera_Path2").enabled && GameObject.Find("key").GetComponent<key>().key_check) {
			guiTexture.texture = TextureManager.get.GetTexture ("path3_bg");
		}
		if(CameraManager.get.GetCamera("Camera_Corridor").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("corridor_bg");
		}
		if(CameraManager.get.GetCamera("Camera_Corridor2").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("corridor2_bg");
		}
		if(CameraManager.get.GetCamera("Camera_Posh").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("posh_bg");
		}
		if(CameraManager.get.GetCamera("Camera_Posh2").enabled) {
			guiTexture.texture = TextureManager.get.GetTexture ("posh2_bg");
		}
		// Tests no camera, so once circle_check is true, posh3_bg overrides every backdrop above
		// in every room. An object named Room_Posh3 with a circle_complete component must exist,
		// because Find runs on every frame.
		if(GameObject.Find("Room_Posh3").GetComponent<circle_complete>().circle_check) {
			guiTexture.texture = TextureManager.get.GetTexture ("posh3_bg");
		}
	}
}
