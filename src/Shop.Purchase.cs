/*
 * Runs the object shop screen: Start restores the saved selection and ownership flags from
 * PlayerPrefs, Left and Right step the selection and save it, Buy spends Controller.money on the
 * selected object, and Update recomputes each frame whether that object is locked, showing its
 * price and the buy button only then. The static selection and flags are shared with other scripts
 * such as Statistic. Close returns to the main menu, falling back to object 1 if the selection is
 * not owned.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class Shop : MonoBehaviour
{
	/// <summary>
	/// Highest index Right can reach; the selection stays within 1 to this value.
	/// </summary>
	public int player_object_qty = 5;
	/// <summary>
	/// Selected object index, starting at 1; static so other components read it.
	/// </summary>
	public static int player_object = 1;
	/// <summary>
	/// Ownership flags, 1 owned and 0 locked; 01 and 02 start owned and Start never reloads them,
	/// while 03 to 06 come from PlayerPrefs.
	/// </summary>
	public static int player_object_01 = 1;
	public static int player_object_02 = 1;
	public static int player_object_03;
	public static int player_object_04;
	public static int player_object_05;
	public static int player_object_06;
	
	public int player_object_01_price = 40000;
	public int player_object_02_price = 60000;
	public int player_object_03_price = 75000;
	public int player_object_04_price = 90000;
	public int player_object_05_price = 120000;
	public int player_object_06_price = 160000;
	
	public GameObject button_next;
	public GameObject button_buy;
	public GameObject price;
	public GameObject button_right;
	public GameObject button_left;


	/// <summary>
	/// Recomputed every Update from the selected object's flag; Close and the buy button depend on
	/// it.
	/// </summary>
	public bool locked;


	public void Start ()
	{	
		// Pauses play while the shop is open; CurvedWorld stops picking new bend directions while
		// this is false.
		Controller.can_play=false;

		price = GameObject.Find("Price");
		button_right = GameObject.Find("button_right");
		button_left = GameObject.Find("button_left");

		// GetInt returns 0 for a missing key, so a first run falls back to object 1.
		player_object = PlayerPrefs.GetInt("player_object");
		if(player_object == 0){
			player_object = 1;
		}
		
		// Missing keys read as 0, leaving these objects locked until bought.
		player_object_03 = PlayerPrefs.GetInt("player_object_03");

		player_object_04 = PlayerPrefs.GetInt("player_object_04");

		player_object_05 = PlayerPrefs.GetInt("player_object_05");

		player_object_06 = PlayerPrefs.GetInt("player_object_06");

		Player_Object_Update ();
	}


	public void Close ()
	{
		
		// Leaving on an unowned object resets the saved choice to object 1.
		if(locked == true){
			player_object = 1;
			PlayerPrefs.SetInt("player_object",1);
		}

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
		
		Application.LoadLevel("MainMenu");
	}


	public void Buy ()
	{
		// Only the branch matching the selection runs, and each else binds to the inner money
		// check, so Audio_Cant plays only when the selected object is too expensive. Example:
		// 70000 money on object 3 (75000) plays Audio_Cant and keeps the money. Object 1 has no
		// branch here.
		if(player_object == 2)
		if(Controller.money >= player_object_02_price)
		{
			Controller.money -= player_object_02_price;
			player_object_02 = 1;
			PlayerPrefs.SetInt("player_object_02", 1);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
		}
	
		if(player_object == 3)
		if(Controller.money >= player_object_03_price)
		{
			Controller.money -= player_object_03_price;
			player_object_03 = 1;
			PlayerPrefs.SetInt("player_object_03", 1);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
		}
        else
		{
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
		}


		if(player_object == 4)
		if(Controller.money >= player_object_04_price)
		{
			Controller.money -= player_object_04_price;
			player_object_04 = 1;
			PlayerPrefs.SetInt("player_object_04", 1);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
		}
        else
		{
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
		}


		if(player_object == 5)
		if(Controller.money >= player_object_05_price)
		{
			Controller.money -= player_object_05_price;
			player_object_05 = 1;
			PlayerPrefs.SetInt("player_object_05", 1);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
		}
        else
		{
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
		}


		if(player_object == 6)
		if(Controller.money >= player_object_06_price)
		{
			Controller.money -= player_object_06_price;
			player_object_06 = 1;
			PlayerPrefs.SetInt("player_object_06", 1);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
		}
        else
		{
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
		}

		// Money is saved after every call, even when nothing was bought.
		PlayerPrefs.SetInt("money",(int)Controller.money);

	}


	public void Right ()
	{
		// Stops at player_object_qty; the index is saved even when unchanged.
		if(player_object < player_object_qty)
			player_object += 1;

		PlayerPrefs.SetInt("player_object", player_object);
	
		GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}

	public void Left ()
	{
		// Never drops below 1.
		if(player_object > 1)
			player_object -= 1;

		PlayerPrefs.SetInt("player_object", player_object);
	
		GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}


	public void Update()
	{
		// Each index sets locked from its flag and, when locked, writes its price to the Price
		// label with no decimals, e.g. unowned object 4 shows 90000. Indices outside 1 to 6 leave
		// locked and the label unchanged.
		if(player_object == 1)
		if(player_object_01 == 1)
			locked = false;

		if(player_object == 1)
		if(player_object_01 == 0)
            locked = true;

		if(player_object == 1)
        if(player_object_01 == 0)
            price.GetComponent<Text>().text = player_object_01_price.ToString("f0");

		if(player_object == 2)
		if(player_object_02 == 1)
			locked = false;

		if(player_object == 2)
		if(player_object_02 == 0)
            locked = true;

		if(player_object == 2)
        if(player_object_02 == 0)
            price.GetComponent<Text>().text = player_object_02_price.ToString("f0");




		if(player_object == 3)
		if(player_object_03 == 1)
			locked = false;
		
		if(player_object == 3)
		if(player_object_03 == 0)
            locked = true;
		
		if(player_object == 3)
        if(player_object_03 == 0)
            price.GetComponent<Text>().text = player_object_03_price.ToString("f0");


		if(player_object == 4)
		if(player_object_04 == 1)
			locked = false;
		
		if(player_object == 4)
		if(player_object_04 == 0)
            locked = true;
		
		if(player_object == 4)
        if(player_object_04 == 0)
            price.GetComponent<Text>().text = player_object_04_price.ToString("f0");


		if(player_object == 5)
		if(player_object_05 == 1)
			locked = false;
		
		if(player_object == 5)
		if(player_object_05 == 0)
            locked = true;
		
		if(player_object == 5)
        if(player_object_05 == 0)
            price.GetComponent<Text>().text = player_object_05_price.ToString("f0");


		if(player_object == 6)
		if(player_object_06 == 1)
			locked = false;
		
		if(player_object == 6)
		if(player_object_06 == 0)
            locked = true;
		
		if(player_object == 6)
        if(player_object_06 == 0)
            price.GetComponent<Text>().text = player_object_06_price.ToString("f0");



		// Arrow buttons hide at the ends of the 1 to player_object_qty range.
		if(player_object < player_object_qty)
			button_right.SetActive(true);
        else
			button_right.SetActive(false);
        if(player_object > 1)
			button_left.SetActive(true);
        else
			button_left.SetActive(false);

        // The buy button shows only for a locked selection.
        if(locked == false)
			button_buy.SetActive(false);
        if(locked == true)
			button_buy.SetActive(true);


        // Escape acts like the close button.
        if (Input.GetKeyDown(KeyCode.Escape))
			Close(); 

	}
}
