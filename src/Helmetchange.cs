/*
 * Each method sets one renderer's main texture from its array, using a 1-based count kept in
 * Menu_OLD, so a count of 1 picks index 0. View methods read one set of counts and Change methods
 * another.
 */
using UnityEngine;

/// <summary>
/// Dresses the old menu's rider: View shows the item just clicked, Change puts on the item just
/// bought.
/// </summary>
public class Helmetchange : MonoBehaviour {
	public Renderer helmet, jersey, pack, paint;
	public Texture2D[] helmets, jerseys, packs, paints;

	public void Viewhelmettexture() {
		helmet.material.mainTexture = helmets [Menu_OLD.helmetcount - 1];
	}
	public void Viewjersytexture() {
		jersey.material.mainTexture = jerseys [Menu_OLD.jerseycount - 1];
	}
	public void Viewpacktexture() {
		pack.material.mainTexture = packs [Menu_OLD.packcount - 1];
	}
	public void Viewpainttexture() {
		paint.material.mainTexture = paints [Menu_OLD.paintcount - 1];
	}
	public void Changehelmettexture() {
		// Counts must lie from 1 to the array length, and the old menu scene fills each array with
		// nine textures.
		helmet.material.mainTexture = helmets [Menu_OLD.counthelmet - 1];
	}
	public void Changejersytexture() {
		jersey.material.mainTexture = jerseys [Menu_OLD.countjersey - 1];
	}
	public void Changepacktexture() {
		pack.material.mainTexture = packs [Menu_OLD.countpack - 1];
	}
	public void Changepainttexture() {
		paint.material.mainTexture = paints [Menu_OLD.countpaint - 1];
	}
}
