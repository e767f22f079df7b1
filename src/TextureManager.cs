/*
 * Scene-wide lookup of textures by name. The first instance to wake owns the static slot.
 */
using UnityEngine;

public class TextureManager : MonoBehaviour {
    private static TextureManager instance = null;

    public static TextureManager get
    {
        get { return instance; }
    }
	
	void Awake () 
	{
		if (instance == null)
		{
			instance = this;
		}
		else
		{
			Debug.LogWarning("You have more than one TextureManager in the scene.");
		}
	}
	
	public Texture2D[] textures;

	/// <summary>
	/// Linear search that returns the first texture with a matching name, or null when none
	/// matches.
	/// </summary>
	public Texture2D GetTexture(string name) 
	{
		foreach (Texture2D texture in textures)
		{
			if (texture.name == name)
			{
				return texture;
			}
		}
		
		return null;
	}
}
