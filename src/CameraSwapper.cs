/*
 * Switches the view from room to room. Each room trigger carrying this component compares its own
 * object name with a fixed list, and while the object named "orangeknight" stays inside, it
 * enables that room's camera and disables the other twelve listed cameras. Some rooms also switch
 * the three lights on or off or deactivate other rooms. Cameras, lights and rooms are reached by
 * name through CameraManager.get, LightManager.get and RoomManager.get. OnTriggerExit turns the
 * deactivated rooms back on, and BackgroundSwapper reads the enabled cameras each frame to choose
 * the backdrop.
 */
using UnityEngine;

public class CameraSwapper : MonoBehaviour 
{
	/// <summary>
	/// Runs on every object carrying this component, and each run only turns Camera_Prison on; the
	/// other cameras keep their starting state until a trigger block below sets them.
	/// CameraManager.get is filled in CameraManager's Awake, which Unity calls before any Start, so
	/// this lookup works as long as a CameraManager is present when the scene loads.
	/// </summary>
	void Start () 
	{
		CameraManager.get.GetCamera ("Camera_Prison").enabled = true;
	}

	void Update () 
	{

	}

	/// <summary>
	/// Unity calls this on every physics step while another collider overlaps this trigger, so the
	/// matching block is applied again and again, not just once on entry. The ifs are independent,
	/// but each tests a different value of this object's own name, so at most one block runs per
	/// call. Every block must disable all cameras but its own, because BackgroundSwapper lets the
	/// last enabled camera in its order win. Adding a camera therefore means adding a line to every
	/// block.
	/// </summary>
	void OnTriggerStay(Collider other)
	{		
		// Prison block: leaves the lights as the previous room set them. It deactivates
		// Room_Beginning, which stays inactive until orangeknight leaves this trigger and
		// OnTriggerExit sets it active again.
		if(gameObject.name == "Room_Prison" && other.gameObject.name == "orangeknight")
		{
			CameraManager.get.GetCamera ("Camera_Prison").enabled = true;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;

			RoomManager.get.GetRoom("Room_Beginning").active = false;
		}
		
		// Beginning block: turns all three lights on and deactivates Room_Prison, Room_Cell and
		// Room_Door. The exit branch for Room_Beginning in OnTriggerExit reactivates the same
		// three.
		if(gameObject.name == "Room_Beginning" && other.gameObject.name == "orangeknight")
		{
			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = true;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			LightManager.get.GetLight ("Light_Fill").enabled = true;
			LightManager.get.GetLight ("Light_Key").enabled = true;
			LightManager.get.GetLight ("Light_Rim").enabled = true;
			
			RoomManager.get.GetRoom("Room_Prison").active = false;
			RoomManager.get.GetRoom("Room_Cell").active = false;
			RoomManager.get.GetRoom("Room_Door").active = false;
		}

		
		// Cell block: turns the three lights off and deactivates Room_Beginning until orangeknight
		// leaves this trigger.
		if(gameObject.name == "Room_Cell" && other.gameObject.name == "orangeknight")
		{
			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = true;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			LightManager.get.GetLight ("Light_Fill").enabled = false;
			LightManager.get.GetLight ("Light_Key").enabled = false;
			LightManager.get.GetLight ("Light_Rim").enabled = false;
			
			RoomManager.get.GetRoom("Room_Beginning").active = false;
		}
		
		// Door block: switches cameras only, so lights and rooms stay as they were. Like the
		// blocks below, it logs "Begin" on every physics step while orangeknight stays inside.
		if(gameObject.name == "Room_Door" && other.gameObject.name == "orangeknight")
		{

			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = true;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			
			Debug.Log ("Begin");
		}
		
		// Hallway block: turns the lights on. BackgroundSwapper then shows hallway_bg or
		// hallway4_bg, depending on its close_door flag.
		if(gameObject.name == "Room_Hallway" && other.gameObject.name == "orangeknight")
		{
			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = true;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			LightManager.get.GetLight ("Light_Fill").enabled = true;
			LightManager.get.GetLight ("Light_Key").enabled = true;
			LightManager.get.GetLight ("Light_Rim").enabled = true;
			
			Debug.Log ("Begin");
		}
		
		// Hallway2 block: turns the lights on. Enabling Camera_Hallway2 makes BackgroundSwapper
		// set close_door, so a later return to Room_Hallway shows hallway4_bg.
		if(gameObject.name == "Room_Hallway2" && other.gameObject.name == "orangeknight")
		{
			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = true;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			LightManager.get.GetLight ("Light_Fill").enabled = true;
			LightManager.get.GetLight ("Light_Key").enabled = true;
			LightManager.get.GetLight ("Light_Rim").enabled = true;
			
			
			Debug.Log ("Begin");
		}
		
		// Hallway3 block: turns the three lights off.
		if(gameObject.name == "Room_Hallway3" && other.gameObject.name == "orangeknight")
		{
			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = true;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			LightManager.get.GetLight ("Light_Fill").enabled = false;
			LightManager.get.GetLight ("Light_Key").enabled = false;
			LightManager.get.GetLight ("Light_Rim").enabled = false;
			
			Debug.Log ("Begin");
		}
		
		// Path block: cameras only, so the lights keep the state of the room orangeknight came
		// from. For example, arriving from Room_Hallway3 (lights off) leaves Path dark, while
		// arriving from Room_Hallway2 (lights on) leaves it lit.
		if(gameObject.name == "Room_Path" && other.gameObject.name == "orangeknight")
		{

			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = true;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			
			Debug.Log ("Begin");
		}
		
		// Path2 block: cameras only. BackgroundSwapper shows path2_bg here, or path3_bg once the
		// key object's key_check is true.
		if(gameObject.name == "Room_Path2" && other.gameObject.name == "orangeknight")
		{

			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = true;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			
			Debug.Log ("Begin");
		}
		
		// Corridor block: turns the three lights off.
		if(gameObject.name == "Room_Corridor" && other.gameObject.name == "orangeknight")
		{

			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = true;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			LightManager.get.GetLight ("Light_Fill").enabled = false;
			LightManager.get.GetLight ("Light_Key").enabled = false;
			LightManager.get.GetLight ("Light_Rim").enabled = false;
			Debug.Log ("Begin");
		}
		
		// Corridor2 block: turns the three lights back on.
		if(gameObject.name == "Room_Corridor2" && other.gameObject.name == "orangeknight")
		{

			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = true;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			LightManager.get.GetLight ("Light_Fill").enabled = true;
			LightManager.get.GetLight ("Light_Key").enabled = true;
			LightManager.get.GetLight ("Light_Rim").enabled = true;
			Debug.Log ("Begin");
		}
		
		// Posh block: cameras only; the lights keep their previous state.
		if(gameObject.name == "Room_Posh" && other.gameObject.name == "orangeknight")
		{

			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = true;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = false;
			
			Debug.Log ("Begin");
		}
		
		// Posh2 block: cameras only. BackgroundSwapper swaps to posh3_bg on its own check of
		// Room_Posh3's circle_check.
		if(gameObject.name == "Room_Posh2" && other.gameObject.name == "orangeknight")
		{

			CameraManager.get.GetCamera ("Camera_Prison").enabled = false;
			CameraManager.get.GetCamera ("Camera_Beginning").enabled = false;
			CameraManager.get.GetCamera ("Camera_Cell").enabled = false;
			CameraManager.get.GetCamera ("Camera_Door").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Hallway3").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path").enabled = false;
			CameraManager.get.GetCamera ("Camera_Path2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor").enabled = false;
			CameraManager.get.GetCamera ("Camera_Corridor2").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh").enabled = false;
			CameraManager.get.GetCamera ("Camera_Posh2").enabled = true;
			
			Debug.Log ("Begin");
		}
	}

	/// <summary>
	/// Unity calls this once when a collider stops overlapping this trigger. Each branch reverses
	/// one room deactivation from OnTriggerStay: rooms that a block set inactive are set active
	/// again when orangeknight leaves that same room's trigger. Rooms whose blocks deactivate
	/// nothing have no branch here.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		// Undoes the Prison block, letting Room_Beginning take part again.
		if(gameObject.name == "Room_Prison" && other.gameObject.name == "orangeknight")
		{
			RoomManager.get.GetRoom("Room_Beginning").active = true;
		}
		
		// Undoes the Beginning block by reactivating all three rooms it turned off.
		if(gameObject.name == "Room_Beginning" && other.gameObject.name == "orangeknight")
		{
			RoomManager.get.GetRoom("Room_Prison").active = true;
			RoomManager.get.GetRoom("Room_Cell").active = true;
			RoomManager.get.GetRoom("Room_Door").active = true;
		}
		// Undoes the Cell block.
		if(gameObject.name == "Room_Cell" && other.gameObject.name == "orangeknight")
		{
			RoomManager.get.GetRoom("Room_Beginning").active = true;
		}
	}
}
