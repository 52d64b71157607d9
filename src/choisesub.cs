using UnityEngine;

/// <summary>
/// A clickable submarine in the menu, the twin of marketchoise for main. Its product name is its
/// object's name, which main.Update finds the chosen sub by.
/// </summary>
public class choisesub : MonoBehaviour {
	
	public int prise;
	
	/// <summary>
	/// Passes name and price to main and saves the name as "Sub Name". main.buy saves 1 under the
	/// name once the sub is owned: then Mode 1 (ready), else Mode 2 (locked).
	/// </summary>
	void OnMouseDown(){
		
		main script = (main)FindObjectOfType(typeof(main));
		
		script.subna = transform.name;
		script.submoney = prise;
		PlayerPrefs.SetString("Sub Name", transform.name);
		
		if(PlayerPrefs.GetInt(transform.name)==1){
			script.Mode = 1;
		}else{
			script.Mode = 2;
		}
	}
}
