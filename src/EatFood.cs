/*
 * Feeds the pet when released food stays inside this trigger. An item is identified by its texture
 * name. Regular food is matched against Database.allFoodList and restores its Restors value, or 50
 * before "firstLaunch" exists. EatFood then sets DragFood.Smanjuj so the item shrinks, and
 * HranaMars hides it 0.15 seconds later. Potions set one stat, or all four, to 100 when that stat
 * is low and hide the potion. The "jedelepo" animator value picks a chewing variant: 1 for
 * desserts, 2 for vegetables, 0 otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using static Managers;
using UnityEngine;

public class EatFood : MonoBehaviour
{
	private List<Food> _food;

	private string _eatFoodID;

	private int _hitCNT;

	private bool _canBeHit = true;

	private Coroutine _canBeHitCorutine;

	private Animator _anim;

	/// <summary>
	/// Set to 1 when the first-launch tutorial meal is eaten, together with the "jeo" preference.
	/// </summary>
	public static int daljepojeo;

	public static bool dalnestaje = false;

	private GameObject eatenFood;

	public static bool TutorijalKupio = false;

	public CharacterSoundPlayer status { get; private set; }

	public void Start()
	{
		_anim = Player.anim;
	}

	public void ToogleCanBeHit()
	{
		_canBeHit = true;
	}

	private IEnumerator HranaMars()
	{
		// Looks up the held object by the name DragFood stored on press; the hidden renderer is
		// what DragFood.Cekaj checks when it refills the inventory.
		eatenFood = GameObject.Find(DragFood.HranaKoja);
		yield return new WaitForSeconds(0.15f);
		eatenFood.GetComponent<MeshRenderer>().enabled = false;
		DragFood.Smanjuj = false;
	}

	public void OnTriggerStay(Collider other)
	{
		// OnTriggerStay fires on every physics step while the objects overlap, so only a released
		// item tagged "food" gets past this check.
		if (!DragFood.KliknutMis || other.tag != "food")
		{
			return;
		}
		if (!PlayerPrefs.HasKey("firstLaunch"))
		{
			Player.anim.SetInteger("Spava", 1);
			Player.anim.SetInteger("gladan", 0);
		}
		_eatFoodID = other.gameObject.GetComponent<Renderer>().material.mainTexture.name;
		if (_eatFoodID != "food-potions-3-Max-Potion" && _eatFoodID != "food-potions-1-Energy-Potion" && _eatFoodID != "food-potions-2-Hungry-Potion" && _eatFoodID != "food-potions-4-Sleep-Potion")
		{
			// Below 95 matches DragFood's refusal limit; at 95 or more only the refusal animation
			// plays.
			if (Player.eat.value < 95f)
			{
				_food = Database.allFoodList;
				for (int i = 0; i < _food.Count; i++)
				{
					if (_food[i].ID == _eatFoodID)
					{
						if (!PlayerPrefs.HasKey("firstLaunch"))
						{
							daljepojeo = 1;
							PlayerPrefs.SetInt("jeo", 1);
							PlayerPrefs.Save();
							Player.eat.IncEatValue(50);
							// Clearing the release flag stops the following trigger steps from
							// feeding the same item again.
							DragFood.KliknutMis = false;
						}
						else
						{
							Player.eat.IncEatValue(_food[i].Restors);
							Debug.Log(_food[i].Restors + "Procenat");
							DragFood.KliknutMis = false;
						}
						DragFood.Smanjuj = true;
						StartCoroutine("HranaMars");
						if (_eatFoodID == "food-desserts-1-Cake" || _eatFoodID == "food-desserts-2-Cookies" || _eatFoodID == "food-desserts-3-Cup-Cake" || _eatFoodID == "food-desserts-4-Honey" || _eatFoodID == "food-desserts-5-Ice-Cream" || _eatFoodID == "food-desserts-6-Pancakes" || _eatFoodID == "food-desserts-7-Strawberry-Ice-Cream")
						{
							Player.anim.SetInteger("jedelepo", 1);
						}
						else if (_eatFoodID == "food-vegetables-5-Onion" || _eatFoodID == "food-vegetables-7-Pumpkin" || _eatFoodID == "food-vegetables-3-Carrots" || _eatFoodID == "food-vegetables-4-Corn" || _eatFoodID == "food-vegetables-6-Pappers" || _eatFoodID == "food-vegetables-8-Tomato")
						{
							Player.anim.SetInteger("jedelepo", 2);
						}
						else
						{
							Player.anim.SetInteger("jedelepo", 0);
						}
						_anim.Play("Zvace");
					}
				}
			}
			else
			{
				_anim.Play("NeceDaJede");
			}
		}
		if (_eatFoodID == "food-potions-4-Sleep-Potion" && Player.sleep.value < 100f)
		{
			Player.sleep.value = 100f;
			Player.sleep.slid.value = Player.sleep.value;
			Player.sleep.SetPercentageText();
			other.gameObject.GetComponent<MeshRenderer>().enabled = false;
			_anim.Play("Zvace");
		}
		// The Max potion applies if any of the four stats is below 100, and sets all four to 100.
		if (_eatFoodID == "food-potions-3-Max-Potion" && (Player.eat.value < 100f || Player.wc.value < 100f || Player.play.value < 100f || Player.sleep.value < 100f))
		{
			Player.eat.value = 100f;
			Player.eat.slid.value = Player.eat.value;
			Player.eat.SetPercentageText();
			Player.sleep.value = 100f;
			Player.sleep.slid.value = Player.sleep.value;
			Player.sleep.SetPercentageText();
			Player.wc.value = 100f;
			Player.wc.slid.value = Player.sleep.value;
			Player.wc.SetPercentageText();
			Player.play.value = 100f;
			Player.play.slid.value = Player.play.value;
			Player.play.SetPercentageText();
			other.gameObject.GetComponent<MeshRenderer>().enabled = false;
			_anim.Play("Zvace");
		}
		if (_eatFoodID == "food-potions-1-Energy-Potion" && Player.play.value < 100f)
		{
			Player.play.value = 100f;
			Player.play.slid.value = Player.play.value;
			Player.play.SetPercentageText();
			other.gameObject.GetComponent<MeshRenderer>().enabled = false;
			_anim.Play("Zvace");
		}
		// The Hungry potion uses the same below-95 limit as regular food, but fills eat to 100.
		if (_eatFoodID == "food-potions-2-Hungry-Potion" && Player.eat.value < 95f)
		{
			Player.eat.value = 100f;
			Player.eat.slid.value = Player.eat.value;
			Player.eat.SetPercentageText();
			other.gameObject.GetComponent<MeshRenderer>().enabled = false;
			_anim.Play("Zvace");
		}
	}
}
