/*
 * Scene-wide lookup of room objects by name. The first instance to wake claims the static slot,
 * and any later ones only warn.
 */
using UnityEngine;

public class RoomManager : MonoBehaviour {
    private static RoomManager instance = null;

    public static RoomManager get
    {
        get { return instance; }
    }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Debug.LogWarning("You have more than one RoomManager in the scene.");
        }
    }

    public GameObject[] rooms;
	
	/// <summary>
	/// Returns the first array entry with a matching name, or null if none matches.
	/// </summary>
	public GameObject GetRoom(string name)
	{
		foreach (GameObject room in rooms)
		{
			if (room.name == name)
			{
				return room;
			}
		}
		
		return null;
	}
}
