/*
 * Builds a customised ring on screen from parts dragged out of an inventory and keeps a running
 * price for it. Start and the Clear All button both put the piece into one base look, and each
 * part has an active state plus a matching Fail flag. Each frame Update first runs PriceCounter,
 * then raycasts from the mouse to find which tagged collider is under it. On a left-button release
 * while an inventory item is being dragged, it switches parts on or off according to which slot
 * the item came from. PriceCounter turns the active states and flags into per-part prices and a
 * total for the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class DecalFiring : MonoBehaviour {

	/// <summary>
	/// Found by tag in Start. Update reads its draggingItem, draggedItem and slotHolder to tell
	/// which slot's item was dropped.
	/// </summary>
	Inventory inv;

	/// <summary>
	/// Length of every mouse raycast in Update, in world units; colliders beyond it are not seen.
	/// </summary>
	private float maxDist = 10000f;

	/// <summary>
	/// Label that PriceCounter fills with "$" and the total.
	/// </summary>
	public Text priceTex;
	/// <summary>
	/// Sum of all per-part Amt fields, rebuilt on each PriceCounter call.
	/// </summary>
	private int amount;

	/// <summary>
	/// Each GameObject is one part of the piece, switched with SetActive. Parts sharing a suffix
	/// fill one place, and the code keeps at most one colour or metal active there.
	/// </summary>
	public GameObject ringSilverL;
	public GameObject ringSilverR;
	public GameObject ringGoldL;
	public GameObject ringGoldR;
	public GameObject ringSilverBM;
	public GameObject ringGoldBM;
	public GameObject ringSilverTM;
	public GameObject ringGoldTM;
	public GameObject whiteDiamondsIL;
	public GameObject whiteDiamondsOL;
	public GameObject whiteDiamondsIR;
	public GameObject whiteDiamondsOR;
	public GameObject whiteDiamondsTM;
	public GameObject whiteDiamondsBM;
	public GameObject pinkDiamondsIL;
	public GameObject pinkDiamondsOL;
	public GameObject pinkDiamondsIR;
	public GameObject pinkDiamondsOR;
	public GameObject pinkDiamondsTM;
	public GameObject pinkDiamondsBM;
	public GameObject blackDiamondsIL;
	public GameObject blackDiamondsIR;
	public GameObject blackDiamondsOL;
	public GameObject blackDiamondsOR;
	public GameObject mainWhiteDiamond;
	public GameObject mainPinkDiamond;

	//RINGS//
	private bool diamondOnL;
	private bool diamondOnR;
	/// <summary>
	/// A Fail flag is set true exactly when Update or Start switches its part on, and false when
	/// the part is switched off or replaced. PriceCounter prices a part only when its object is
	/// active in the hierarchy and its flag is true.
	/// </summary>
	private bool ringSilverFailL;
	private bool ringSilverFailR;
	private bool ringGoldFailL;
	private bool ringGoldFailR;
	private bool ringSilverFailBM;
	private bool ringGoldFailBM;
	private bool ringSilverFailTM;
	private bool ringGoldFailTM;
	/// <summary>
	/// Current price of each part, set by PriceCounter. A value stays put until that part, or
	/// another option for the same place, is priced, or until the part is inactive with its flag
	/// false.
	/// </summary>
	private int ringSilverAmtL;
	private int ringSilverAmtR;
	private int ringGoldAmtL;
	private int ringGoldAmtR;
	private int ringSilverAmtBM;
	private int ringSilverAmtTM;
	private int ringGoldAmtBM;
	private int ringGoldAmtTM;
	//DIAMONDS//
	private bool whiteDiamondsFailIL;
	private bool whiteDiamondsFailOL;
	private bool whiteDiamondsFailIR;
	private bool whiteDiamondsFailOR;
	private bool whiteDiamondsFailTM;
	private bool whiteDiamondsFailBM;
	private int whiteDiamondsAmtIL;
	private int whiteDiamondsAmtOL;
	private int whiteDiamondsAmtIR;
	private int whiteDiamondsAmtOR;
	private int whiteDiamondsAmtTM;
	private int whiteDiamondsAmtBM;
	private bool pinkDiamondsFailIL;
	private bool pinkDiamondsFailOL;
	private bool pinkDiamondsFailIR;
	private bool pinkDiamondsFailOR;
	private bool pinkDiamondsFailTM;
	private bool pinkDiamondsFailBM;
	private int pinkDiamondsAmtIL;
	private int pinkDiamondsAmtOL;
	private int pinkDiamondsAmtIR;
	private int pinkDiamondsAmtOR;
	private int pinkDiamondsAmtTM;
	private int pinkDiamondsAmtBM;
	private bool blackDiamondsFailIL;
	private bool blackDiamondsFailOL;
	private bool blackDiamondsFailIR;
	private bool blackDiamondsFailOR;
	private int blackDiamondsAmtIL;
	private int blackDiamondsAmtOL;
	private int blackDiamondsAmtIR;
	private int blackDiamondsAmtOR;

	/// <summary>
	/// Flags and prices for the large centre stone. Its two options replace each other like the
	/// other places.
	/// </summary>
	private bool mainWhiteDiamondFail;
	private bool mainPinkDiamondFail;
	private int mainWhiteDiamondAmt;
	private int mainPinkDiamondAmt;

	//RING FIRINGS//
	public GUISkin clear;

	/// <summary>
	/// Sets the base look: silver BM ring, gold TM ring, white TM and BM stones and the white main
	/// stone are on, and everything else is off. It needs every GameObject field assigned in the
	/// inspector, because SetActive on an empty field throws.
	/// </summary>
	void Start() //Baisc customisations
	{
		ringSilverL.SetActive (false);
		ringSilverR.SetActive (false);
		ringGoldL.SetActive (false);
		ringGoldR.SetActive (false);

		ringSilverBM.SetActive (true);
		ringGoldBM.SetActive (false);

		ringGoldTM.SetActive (true);
		ringSilverTM.SetActive (false);

		whiteDiamondsIL.SetActive (false);
		whiteDiamondsOL.SetActive (false);

		whiteDiamondsIR.SetActive (false);
		whiteDiamondsOR.SetActive (false);

		whiteDiamondsTM.SetActive (true);
		whiteDiamondsBM.SetActive (true);
		mainWhiteDiamond.SetActive (true);

		pinkDiamondsIL.SetActive (false);
		pinkDiamondsOL.SetActive (false);

		pinkDiamondsIR.SetActive (false);
		pinkDiamondsOR.SetActive (false);

		pinkDiamondsTM.SetActive (false);
		pinkDiamondsBM.SetActive (false);
		mainPinkDiamond.SetActive (false);

		blackDiamondsIL.SetActive (false);
		blackDiamondsIR.SetActive (false);
		blackDiamondsOL.SetActive (false);
		blackDiamondsOR.SetActive (false);

		// Only the parts switched on above get true flags. All other flags keep their default
		// false, so nothing else is priced at first. Traced through PriceCounter, the base total
		// is 900 + 450 + 400 + 500 + 5000 = 7250.
		ringSilverFailBM = true;
		ringGoldFailTM = true;
		whiteDiamondsFailBM = true;
		whiteDiamondsFailTM = true;
		mainWhiteDiamondFail = true;

		// FindGameObjectWithTag returns null when no object has the tag, so the scene needs an
		// object tagged "Inventory" that carries an Inventory component. Otherwise this line
		// throws.
		inv = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory> ();
	}

	/// <summary>
	/// Immediate-mode GUI, called one or more times per frame. The button returns true only on the
	/// call that handles its click.
	/// </summary>
	void OnGUI() //On GUI button to test the system React to the imput
	{
		// Assigning the skin before drawing makes the button below use it.
		GUI.skin = clear;

		// The position scales with the screen while the size stays fixed. On 1920x1080 the
		// button's corner is at (864, 972) and it is 100x50 pixels.
		if(GUI.Button(new Rect(Screen.width * 45 / 100, Screen.height * 90 / 100, 100, 50), "Clear All")) 
		{
			ringSilverL.SetActive (false);
			ringSilverR.SetActive (false);
			ringGoldL.SetActive (false);
			ringGoldR.SetActive (false);

			ringSilverBM.SetActive (true);
			ringGoldBM.SetActive (false);

			ringSilverTM.SetActive (false);
			ringGoldTM.SetActive (true);

			whiteDiamondsIL.SetActive (false);
			whiteDiamondsOL.SetActive (false);

			whiteDiamondsIR.SetActive (false);
			whiteDiamondsOR.SetActive (false);

			whiteDiamondsTM.SetActive (true);
			whiteDiamondsBM.SetActive (true);
			mainWhiteDiamond.SetActive (true);

			pinkDiamondsIL.SetActive (false);
			pinkDiamondsOL.SetActive (false);

			pinkDiamondsIR.SetActive (false);
			pinkDiamondsOR.SetActive (false);

			pinkDiamondsTM.SetActive (false);
			pinkDiamondsBM.SetActive (false);
			mainPinkDiamond.SetActive (false);

			blackDiamondsIL.SetActive (false);
			blackDiamondsIR.SetActive (false);
			blackDiamondsOL.SetActive (false);
			blackDiamondsOR.SetActive (false);

			// The flags are reset to the same pattern Start leaves, so the base total goes back to
			// 7250. Unlike Start, every flag is written here, which clears flags set by earlier
			// drops.
			ringSilverFailL = false;
			ringSilverFailR = false;
			ringSilverFailBM = true;
			ringSilverFailTM = false;

			ringGoldFailL = false;
			ringGoldFailR = false;
			ringGoldFailBM = false;
			ringGoldFailTM = true;

			whiteDiamondsFailIL = false;
			whiteDiamondsFailOL = false;

			whiteDiamondsFailIR = false;
			whiteDiamondsFailOR = false;

			whiteDiamondsFailBM = true;
			whiteDiamondsFailTM = true;

			pinkDiamondsFailIL = false;
			pinkDiamondsFailOL = false;

			pinkDiamondsFailIR = false;
			pinkDiamondsFailOR = false;

			pinkDiamondsFailBM = false;
			pinkDiamondsFailTM = false;

			blackDiamondsFailIL = false;
			blackDiamondsFailOL = false;

			blackDiamondsFailIR = false;
			blackDiamondsFailOR = false;

			mainWhiteDiamondFail = true;
			mainPinkDiamondFail = false;
		}
	}



	/// <summary>
	/// Reads mouse input and handles drops. Only one tag branch runs per loop pass, because each
	/// raycast returns a single nearest hit. Repeating a pass in the same frame re-applies the same
	/// settings.
	/// </summary>
	void Update () //While the game is processing us and all other scripts attatched to it.
	{
		// Pricing runs before this frame's drops are handled, so a change made here is priced on a
		// later frame.
		PriceCounter ();

		// Ray from the main camera through the cursor. It needs a camera tagged MainCamera, or
		// Camera.main is null.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition); //Mouse Click

		RaycastHit hit;

		for (int i = 0; i < inv.slotHolder.Count; i++) 
		{
			// Each branch casts again and tests one tag, and the first matching tag wins. The
			// slotHolder reads further in are evaluated only while draggingItem is true, because
			// && stops early. The BM branch then reads indexes up to 8.
			if (Physics.Raycast (ray, out hit, maxDist) && hit.transform.tag == "RingColliderL") 
			{
				// GetMouseButtonUp is true only in the frame the button is released, so a drop
				// counts only if the cursor is over this collider at that moment.
				if (Input.GetMouseButtonUp (0)) 
				{
					// Slot 0 puts a silver ring in the L place. Fitting a ring resets both of its
					// stone places (IL and OL) to white, so a new ring with no other drops adds
					// 400 + 700 + 700 = 1800.
					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [0]) 
					{
						ringSilverL.SetActive (true);
						ringGoldL.SetActive (false);
						whiteDiamondsIL.SetActive (true);
						whiteDiamondsOL.SetActive (true);
						pinkDiamondsIL.SetActive (false);
						pinkDiamondsOL.SetActive (false);
						blackDiamondsIL.SetActive (false);
						blackDiamondsOL.SetActive (false);

						ringSilverFailL = true;
						ringGoldFailL = false;
						whiteDiamondsFailIL = true;
						whiteDiamondsFailOL = true;
						pinkDiamondsFailIL = false;
						pinkDiamondsFailOL = false;
						blackDiamondsFailIL = false;
						blackDiamondsFailOL = false;
					}

					// Slot 1 is the same as slot 0 with gold, which adds 450 + 700 + 700 = 1850.
					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [1]) 
					{
						ringGoldL.SetActive (true);
						ringSilverL.SetActive (false);
						whiteDiamondsIL.SetActive (true);
						whiteDiamondsOL.SetActive (true);
						pinkDiamondsIL.SetActive (false);
						pinkDiamondsOL.SetActive (false);
						blackDiamondsIL.SetActive (false);
						blackDiamondsOL.SetActive (false);

						ringGoldFailL = true;
						ringSilverFailL = false;
						whiteDiamondsFailIL = true;
						whiteDiamondsFailOL = true;
						pinkDiamondsFailIL = false;
						pinkDiamondsFailOL = false;
						blackDiamondsFailIL = false;
						blackDiamondsFailOL = false;
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [2]) 
					{
						// Slots 2, 3 and 4 recolour the OL stones white, pink or black, but only
						// while an L ring is on. With no ring the drop does nothing. activeSelf
						// ignores whether the parents are active.
						if (ringGoldL.activeSelf || ringSilverL.activeSelf) 
						{
							whiteDiamondsOL.SetActive (true);
							pinkDiamondsOL.SetActive (false);
							blackDiamondsOL.SetActive (false);
							whiteDiamondsFailOL = true;
							pinkDiamondsFailOL = false;
							blackDiamondsFailOL = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [3]) 
					{
						if (ringGoldL.activeSelf || ringSilverL.activeSelf) 
						{
							pinkDiamondsOL.SetActive (true);
							whiteDiamondsOL.SetActive (false);
							blackDiamondsOL.SetActive (false);
							pinkDiamondsFailOL = true;
							whiteDiamondsFailOL = false;
							blackDiamondsFailOL = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [4])
					{
						if (ringGoldL.activeSelf || ringSilverL.activeSelf) 
						{
							blackDiamondsOL.SetActive (true);
							whiteDiamondsOL.SetActive (false);
							pinkDiamondsOL.SetActive (false);
							blackDiamondsFailOL = true;
							whiteDiamondsFailOL = false;
							pinkDiamondsFailOL = false;
						}
					}
				}

				// A right-button release over this collider removes the L ring and all of its
				// stones. With their flags cleared, PriceCounter drops their prices to 0.
				if (Input.GetMouseButtonUp (1)) 
				{
					blackDiamondsOL.SetActive (false);
					whiteDiamondsOL.SetActive (false);
					pinkDiamondsOL.SetActive (false);
					blackDiamondsIL.SetActive (false);
					whiteDiamondsIL.SetActive (false);
					pinkDiamondsIL.SetActive (false);
					ringSilverL.SetActive (false);
					ringGoldL.SetActive (false);

					blackDiamondsFailOL = false;
					whiteDiamondsFailOL = false;
					pinkDiamondsFailOL = false;
					blackDiamondsFailIL = false;
					whiteDiamondsFailIL = false;
					pinkDiamondsFailIL = false;
					ringSilverFailL = false;
					ringGoldFailL = false;
				}
			}

			else if (Physics.Raycast (ray, out hit, maxDist) && hit.transform.tag == "RingColliderIL") 
			{
				// Over the IL collider only stone recolouring applies, with the same slot 2/3/4
				// mapping and the same ring gate as OL. This branch has no right-button removal.
				if (Input.GetMouseButtonUp (0)) 
				{
					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [2]) 
					{
						if (ringGoldL.activeSelf || ringSilverL.activeSelf) 
						{
							whiteDiamondsIL.SetActive (true);
							pinkDiamondsIL.SetActive (false);
							blackDiamondsIL.SetActive (false);
							whiteDiamondsFailIL = true;
							pinkDiamondsFailIL = false;
							blackDiamondsFailIL = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [3]) 
					{
						if (ringGoldL.activeSelf || ringSilverL.activeSelf) 
						{
							pinkDiamondsIL.SetActive (true);
							whiteDiamondsIL.SetActive (false);
							blackDiamondsIL.SetActive (false);
							pinkDiamondsFailIL = true;
							whiteDiamondsFailIL = false;
							blackDiamondsFailIL = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [4])
					{
						if (ringGoldL.activeSelf || ringSilverL.activeSelf) 
						{
							blackDiamondsIL.SetActive (true);
							whiteDiamondsIL.SetActive (false);
							pinkDiamondsIL.SetActive (false);
							blackDiamondsFailIL = true;
							whiteDiamondsFailIL = false;
							pinkDiamondsFailIL = false;
						}
					}
				}
			}

			else if (Physics.Raycast (ray, out hit, maxDist) && hit.transform.tag == "RingColliderR") 
			{
				// Mirror of the L branch for the R ring and its IR/OR stones, including the
				// right-button removal.
				if (Input.GetMouseButtonUp (0)) 
				{
					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [0]) 
					{
						ringSilverR.SetActive (true);
						ringGoldR.SetActive (false);
						whiteDiamondsIR.SetActive (true);
						whiteDiamondsOR.SetActive (true);
						pinkDiamondsIR.SetActive (false);
						pinkDiamondsOR.SetActive (false);
						blackDiamondsIR.SetActive (false);
						blackDiamondsOR.SetActive (false);

						ringSilverFailR = true;
						ringGoldFailR = false;
						whiteDiamondsFailOR = true;
						whiteDiamondsFailIR = true;
						pinkDiamondsFailIR = false;
						pinkDiamondsFailOR = false;
						blackDiamondsFailIR = false;
						blackDiamondsFailOR = false;
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [1])
					{
						ringGoldR.SetActive (true);
						ringSilverR.SetActive (false);
						whiteDiamondsIR.SetActive (true);
						whiteDiamondsOR.SetActive (true);
						pinkDiamondsIR.SetActive (false);
						pinkDiamondsOR.SetActive (false);
						blackDiamondsIR.SetActive (false);
						blackDiamondsOR.SetActive (false);

						ringGoldFailR = true;
						ringSilverFailR = false;
						whiteDiamondsFailIR = true;
						whiteDiamondsFailOR = true;
						pinkDiamondsFailIR = false;
						pinkDiamondsFailOR = false;
						blackDiamondsFailIR = false;
						blackDiamondsFailOR = false;
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [2])
					{
						if (ringGoldR.activeSelf || ringSilverR.activeSelf) 
						{
							whiteDiamondsOR.SetActive (true);
							pinkDiamondsOR.SetActive (false);
							blackDiamondsOR.SetActive (false);
							whiteDiamondsFailOR = true;
							pinkDiamondsFailOR = false;
							blackDiamondsFailOR = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [3]) 
					{
						if (ringGoldR.activeSelf || ringSilverR.activeSelf) 
						{
							pinkDiamondsOR.SetActive (true);
							whiteDiamondsOR.SetActive (false);
							blackDiamondsOR.SetActive (false);
							pinkDiamondsFailOR = true;
							whiteDiamondsFailOR = false;
							blackDiamondsFailOR = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [4]) 
					{
						if (ringGoldR.activeSelf || ringSilverR.activeSelf) 
						{
							blackDiamondsOR.SetActive (true);
							whiteDiamondsOR.SetActive (false);
							pinkDiamondsOR.SetActive (false);
							blackDiamondsFailOR = true;
							whiteDiamondsFailOR = false;
							pinkDiamondsFailOR = false;
						}
					}
				}

				if (Input.GetMouseButtonUp (1)) 
				{
					blackDiamondsOR.SetActive (false);
					whiteDiamondsOR.SetActive (false);
					pinkDiamondsOR.SetActive (false);
					blackDiamondsIR.SetActive (false);
					whiteDiamondsIR.SetActive (false);
					pinkDiamondsIR.SetActive (false);
					ringSilverR.SetActive (false);
					ringGoldR.SetActive (false);

					blackDiamondsFailOR = false;
					whiteDiamondsFailOR = false;
					pinkDiamondsFailOR = false;
					blackDiamondsFailIR = false;
					whiteDiamondsFailIR = false;
					pinkDiamondsFailIR = false;
					ringSilverFailR = false;
					ringGoldFailR = false;
				}
			}

			else if (Physics.Raycast (ray, out hit, maxDist) && hit.transform.tag == "RingColliderIR")
			{
				// Mirror of the IL branch for the IR stones.
				if (Input.GetMouseButtonUp (0))
				{
					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [2]) 
					{
						if (ringGoldR.activeSelf || ringSilverR.activeSelf) 
						{
							whiteDiamondsIR.SetActive (true);
							pinkDiamondsIR.SetActive (false);
							blackDiamondsIR.SetActive (false);
							whiteDiamondsFailIR = true;
							pinkDiamondsFailIR = false;
							blackDiamondsFailIR = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [3]) 
					{
						if (ringGoldR.activeSelf || ringSilverR.activeSelf) 
						{
							pinkDiamondsIR.SetActive (true);
							whiteDiamondsIR.SetActive (false);
							blackDiamondsIR.SetActive (false);
							pinkDiamondsFailIR = true;
							whiteDiamondsFailIR = false;
							blackDiamondsFailIR = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [4])
					{
						if (ringGoldR.activeSelf || ringSilverR.activeSelf) 
						{
							blackDiamondsIR.SetActive (true);
							whiteDiamondsIR.SetActive (false);
							pinkDiamondsIR.SetActive (false);
							blackDiamondsFailIR = true;
							whiteDiamondsFailIR = false;
							pinkDiamondsFailIR = false;
						}
					}
				}
			}

			else if (Physics.Raycast (ray, out hit, maxDist) && hit.transform.tag == "RingColliderBM")
			{
				// Drops on BM set the metals of both the BM and TM rings together: slot 6 gives
				// silver BM with gold TM (the base look), 7 gives silver with silver, 8 gives gold
				// BM with silver TM, and 5 gives gold with gold. Slots 2 and 3 recolour the BM
				// stones.
				if (Input.GetMouseButtonUp (0)) 
				{
					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [6]) 
					{
						ringSilverBM.SetActive (true);
						ringSilverTM.SetActive (false);
						ringGoldBM.SetActive (false);
						ringGoldTM.SetActive (true);

						ringSilverFailBM = true;
						ringSilverFailTM = false;
						ringGoldFailBM = false;
						ringGoldFailTM = true;
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [7]) 
					{
						ringGoldBM.SetActive (false);
						ringSilverBM.SetActive (true);
						ringSilverTM.SetActive (true);
						ringGoldTM.SetActive (false);

						ringGoldFailBM = false;
						ringSilverFailBM = true;
						ringSilverFailTM = true;
						ringGoldFailTM = false;
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [8]) 
					{
						ringGoldBM.SetActive (true);
						ringSilverBM.SetActive (false);
						ringSilverTM.SetActive (true);
						ringGoldTM.SetActive (false);

						ringGoldFailBM = true;
						ringSilverFailBM = false;
						ringSilverFailTM = true;
						ringGoldFailTM = false;
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [5]) 
					{
						ringGoldBM.SetActive (true);
						ringSilverBM.SetActive (false);
						ringSilverTM.SetActive (false);
						ringGoldTM.SetActive (true);

						ringGoldFailBM = true;
						ringSilverFailBM = false;
						ringSilverFailTM = false;
						ringGoldFailTM = true;
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [2]) 
					{
						// Checking the BM ring's metal here is needed only if that ring can be
						// off. Every slot 5–8 drop above leaves exactly one BM metal on.
						if (ringSilverBM.activeSelf || ringGoldBM.activeSelf) 
						{
							whiteDiamondsBM.SetActive (true);
							pinkDiamondsBM.SetActive (false);
							whiteDiamondsFailBM = true;
							pinkDiamondsFailBM = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [3])
					{
						if (ringSilverBM.activeSelf || ringGoldBM.activeSelf) 
						{
							pinkDiamondsBM.SetActive (true);
							whiteDiamondsBM.SetActive (false);
							pinkDiamondsFailBM = true;
							whiteDiamondsFailBM = false;
						}
					}
				}
			}

			else if (Physics.Raycast (ray, out hit, maxDist) && hit.transform.tag == "RingColliderTM")
			{
				// Over TM only the TM stones change: slot 2 makes them white and slot 3 pink, and
				// only while a TM ring is on.
				if (Input.GetMouseButtonUp (0)) 
				{
					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [2]) 
					{
						if (ringSilverTM.activeSelf || ringGoldTM.activeSelf) 
						{
							whiteDiamondsTM.SetActive (true);
							pinkDiamondsTM.SetActive (false);
							whiteDiamondsFailTM = true;
							pinkDiamondsFailTM = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [3]) 
					{
						if (ringSilverTM.activeSelf || ringGoldTM.activeSelf)
						{
							pinkDiamondsTM.SetActive (true);
							whiteDiamondsTM.SetActive (false);
							pinkDiamondsFailTM = true;
							whiteDiamondsFailTM = false;
						}
					}
				}
			}

			else if (Physics.Raycast (ray, out hit, maxDist) && hit.transform.tag == "MainDiamond")
			{
				// The main stone is recoloured by slots 2 and 3, but its gate is the TM ring, not
				// a ring of its own.
				if (Input.GetMouseButtonUp (0)) 
				{
					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [2]) 
					{
						if (ringSilverTM.activeSelf || ringGoldTM.activeSelf) 
						{
							mainWhiteDiamond.SetActive (true);
							mainPinkDiamond.SetActive (false);
							mainWhiteDiamondFail = true;
							mainPinkDiamondFail = false;
						}
					}

					if (inv.draggingItem && inv.draggedItem == inv.slotHolder [3]) 
					{
						if (ringSilverTM.activeSelf || ringGoldTM.activeSelf) 
						{
							mainPinkDiamond.SetActive (true);
							mainWhiteDiamond.SetActive (false);
							mainPinkDiamondFail = true;
							mainWhiteDiamondFail = false;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Turns active states and Fail flags into prices. Each place is checked in turn: an active,
	/// flagged option sets its own price and zeroes the other options. An option that is inactive
	/// and unflagged is zeroed.
	/// </summary>
	void PriceCounter() 
	{
		// The label is written before the total is rebuilt. It therefore shows the previous call's
		// total, and that total summed the prices from the call before.
		priceTex.text = "$" + amount.ToString (); //Ammount GUI Indicator

		// amount is an int, and the largest possible total stays far below its range.
		amount = ringSilverAmtL + ringSilverAmtR + ringSilverAmtTM + ringSilverAmtBM + ringGoldAmtL + ringGoldAmtR + ringGoldAmtTM + ringGoldAmtBM +
		         whiteDiamondsAmtIL + whiteDiamondsAmtOL + whiteDiamondsAmtIR + whiteDiamondsAmtOR + whiteDiamondsAmtTM + whiteDiamondsAmtBM +
		         pinkDiamondsAmtIL + pinkDiamondsAmtOL + pinkDiamondsAmtIR + pinkDiamondsAmtOR + pinkDiamondsAmtTM + pinkDiamondsAmtBM +
		         blackDiamondsAmtIL + blackDiamondsAmtOL + blackDiamondsAmtIR + blackDiamondsAmtOR +
		         mainWhiteDiamondAmt + mainPinkDiamondAmt;

		//Left Hand Ring Check//
		if (ringSilverL.activeInHierarchy && ringSilverFailL) 
		{
			// Left ring prices: silver 400 and gold 450. If both objects were active and flagged,
			// the later gold check would win.
			ringSilverAmtL = 400;
			ringGoldAmtL = 0;
		}

		if (ringGoldL.activeInHierarchy && ringGoldFailL) 
		{
			ringSilverAmtL = 0;
			ringGoldAmtL = 450;
		}

		// A price is cleared only when the object is inactive and its flag is false. An inactive
		// part whose flag is still true keeps its last price.
		if (!ringSilverL.activeInHierarchy && !ringSilverFailL) 
		{
			ringSilverAmtL = 0;
		}

		if (!ringGoldL.activeInHierarchy && !ringGoldFailL) 
		{
			ringGoldAmtL = 0;
		}

		//Right Hand Ring Check//
		if (ringSilverR.activeInHierarchy && ringSilverFailR) 
		{
			ringSilverAmtR = 400;
			ringGoldAmtR = 0;
		}

		if (ringGoldR.activeInHierarchy && ringGoldFailR) 
		{
			ringSilverAmtR = 0;
			ringGoldAmtR = 450;
		}

		if (!ringSilverR.activeInHierarchy && !ringSilverFailR) 
		{
			ringSilverAmtR = 0;
		}

		if (!ringGoldR.activeInHierarchy && !ringGoldFailR) 
		{
			ringGoldAmtR = 0;
		}

		//Left Hand First Ring Check//
		if (whiteDiamondsIL.activeInHierarchy && whiteDiamondsFailIL) 
		{
			// IL, IR, OL and OR stone places all use the same prices: white 700, pink 750 and
			// black 650. For example, a silver left ring with pink OL and white IL costs 400 + 750
			// + 700 = 1850.
			whiteDiamondsAmtIL = 700;
			pinkDiamondsAmtIL = 0;
			blackDiamondsAmtIL = 0;
		}

		if (pinkDiamondsIL.activeInHierarchy && pinkDiamondsFailIL) 
		{
			whiteDiamondsAmtIL = 0;
			pinkDiamondsAmtIL = 750;
			blackDiamondsAmtIL = 0;
		}

		if (blackDiamondsIL.activeInHierarchy && blackDiamondsFailIL) 
		{
			whiteDiamondsAmtIL = 0;
			pinkDiamondsAmtIL = 0;
			blackDiamondsAmtIL = 650;
		}

		if (!whiteDiamondsIL.activeInHierarchy && !whiteDiamondsFailIL) 
		{
			whiteDiamondsAmtIL = 0;
		}

		if (!pinkDiamondsIL.activeInHierarchy && !pinkDiamondsFailIL) 
		{
			pinkDiamondsAmtIL = 0;
		}

		if (!blackDiamondsIL.activeInHierarchy && !blackDiamondsFailIL) 
		{
			blackDiamondsAmtIL = 0;
		}

		//Right Hand First Ring Check//
		if (whiteDiamondsIR.activeInHierarchy && whiteDiamondsFailIR) 
		{
			whiteDiamondsAmtIR = 700;
			pinkDiamondsAmtIR = 0;
			blackDiamondsAmtIR = 0;
		}

		if (pinkDiamondsIR.activeInHierarchy && pinkDiamondsFailIR) 
		{
			whiteDiamondsAmtIR = 0;
			pinkDiamondsAmtIR = 750;
			blackDiamondsAmtIR = 0;
		}

		if (blackDiamondsIR.activeInHierarchy && blackDiamondsFailIR) 
		{
			whiteDiamondsAmtIR = 0;
			pinkDiamondsAmtIR = 0;
			blackDiamondsAmtIR = 650;
		}

		if (!whiteDiamondsIR.activeInHierarchy && !whiteDiamondsFailIR) 
		{
			whiteDiamondsAmtIR = 0;
		}

		if (!pinkDiamondsIR.activeInHierarchy && !pinkDiamondsFailIR) 
		{
			pinkDiamondsAmtIR = 0;
		}

		if (!blackDiamondsIR.activeInHierarchy && !blackDiamondsFailIR) 
		{
			blackDiamondsAmtIR = 0;
		}

		//Left Hand Second Ring Check//
		if (whiteDiamondsOL.activeInHierarchy && whiteDiamondsFailOL) 
		{
			whiteDiamondsAmtOL = 700;
			pinkDiamondsAmtOL = 0;
			blackDiamondsAmtOL = 0;
		}

		if (pinkDiamondsOL.activeInHierarchy && pinkDiamondsFailOL) 
		{
			whiteDiamondsAmtOL = 0;
			pinkDiamondsAmtOL = 750;
			blackDiamondsAmtOL = 0;
		}

		if (blackDiamondsOL.activeInHierarchy && blackDiamondsFailOL) 
		{
			whiteDiamondsAmtOL = 0;
			pinkDiamondsAmtOL = 0;
			blackDiamondsAmtOL = 650;
		}

		if (!whiteDiamondsOL.activeInHierarchy && !whiteDiamondsFailOL) 
		{
			whiteDiamondsAmtOL = 0;
		}

		if (!pinkDiamondsOL.activeInHierarchy && !pinkDiamondsFailOL) 
		{
			pinkDiamondsAmtOL = 0;
		}

		if (!blackDiamondsOL.activeInHierarchy && !blackDiamondsFailOL) 
		{
			blackDiamondsAmtOL = 0;
		}

		//Right Hand Second Ring Check//
		if (whiteDiamondsOR.activeInHierarchy && whiteDiamondsFailOR) 
		{
			whiteDiamondsAmtOR = 700;
			pinkDiamondsAmtOR = 0;
			blackDiamondsAmtOR = 0;
		}

		if (pinkDiamondsOR.activeInHierarchy && pinkDiamondsFailOR) 
		{
			whiteDiamondsAmtOR = 0;
			pinkDiamondsAmtOR = 750;
			blackDiamondsAmtOR = 0;
		}

		if (blackDiamondsOR.activeInHierarchy && blackDiamondsFailOR) 
		{
			whiteDiamondsAmtOR = 0;
			pinkDiamondsAmtOR = 0;
			blackDiamondsAmtOR = 650;
		}

		if (!whiteDiamondsOR.activeInHierarchy && !whiteDiamondsFailOR) 
		{
			whiteDiamondsAmtOR = 0;
		}

		if (!pinkDiamondsOR.activeInHierarchy && !pinkDiamondsFailOR) 
		{
			pinkDiamondsAmtOR = 0;
		}

		if (!blackDiamondsOR.activeInHierarchy && !blackDiamondsFailOR) 
		{
			blackDiamondsAmtOR = 0;
		}

		//Bottom Middle Check//
		if (ringSilverBM.activeInHierarchy && ringSilverFailBM) 
		{
			// BM ring prices: silver 900 and gold 950. So the slot 5 drop (gold BM and gold TM)
			// adds 950 + 450 = 1400 here.
			ringSilverAmtBM = 900;

			ringGoldAmtBM = 0;
		}

		if (ringGoldBM.activeInHierarchy && ringGoldFailBM) 
		{
			ringGoldAmtBM = 950;
			ringSilverAmtBM = 0;
		}

		if (!ringSilverBM.activeInHierarchy && !ringSilverFailBM) 
		{
			ringSilverAmtBM = 0;
		}

		if (!ringGoldBM.activeInHierarchy && !ringGoldFailBM) 
		{
			ringGoldAmtBM = 0;
		}

		//Top Middle Check//
		if (ringSilverTM.activeInHierarchy && ringSilverFailTM) 
		{
			// TM ring prices: silver 550 and gold 450.
			ringSilverAmtTM = 550;

			ringGoldAmtTM = 0;
		}

		if (ringGoldTM.activeInHierarchy && ringGoldFailTM) 
		{
			ringGoldAmtTM = 450;
			ringSilverAmtTM = 0;
		}

		if (!ringSilverTM.activeInHierarchy && !ringSilverFailTM) 
		{
			ringSilverAmtTM = 0;
		}

		if (!ringGoldTM.activeInHierarchy && !ringGoldFailTM) 
		{
			ringGoldAmtTM = 0;
		}

		if (whiteDiamondsTM.activeInHierarchy && whiteDiamondsFailTM) 
		{
			// TM stone prices: white 400 and pink 450. These two prices change only when one of
			// the stones is active and flagged, since this place has no inactive-and-unflagged
			// checks.
			whiteDiamondsAmtTM = 400;
			pinkDiamondsAmtTM = 0;
		}

		if (pinkDiamondsTM.activeInHierarchy && pinkDiamondsFailTM) 
		{
			pinkDiamondsAmtTM = 450;
			whiteDiamondsAmtTM = 0;
		}

		//Bottom Middle Check//
		if (whiteDiamondsBM.activeInHierarchy && whiteDiamondsFailBM) 
		{
			// BM stone prices: white 500 and pink 550.
			whiteDiamondsAmtBM = 500;
			pinkDiamondsAmtBM = 0;
		}

		if (pinkDiamondsBM.activeInHierarchy && pinkDiamondsFailBM) 
		{
			pinkDiamondsAmtBM = 550;
			whiteDiamondsAmtBM = 0;
		}

		if (!whiteDiamondsBM.activeInHierarchy && !whiteDiamondsFailBM) 
		{
			whiteDiamondsAmtBM = 0;
		}

		if (!pinkDiamondsBM.activeInHierarchy && !pinkDiamondsFailBM) 
		{
			pinkDiamondsAmtBM = 0;
		}

		//Main Diamond//
		if (mainWhiteDiamond.activeInHierarchy && mainWhiteDiamondFail) 
		{
			// Main stone prices: white 5000 and pink 5500. Switching the base look to pink raises
			// the total from 7250 to 7750.
			mainWhiteDiamondAmt = 5000;
			mainPinkDiamondAmt = 0;
		}

		if (mainPinkDiamond.activeInHierarchy && mainPinkDiamondFail) 
		{
			mainPinkDiamondAmt = 5500;
			mainWhiteDiamondAmt = 0;
		}

		if (!mainWhiteDiamond.activeInHierarchy && !mainWhiteDiamondFail) 
		{
			mainWhiteDiamondAmt = 0;
		}

		if (!mainPinkDiamond.activeInHierarchy && !mainPinkDiamondFail) 
		{
			mainPinkDiamondAmt = 0;
		}
	}
}
