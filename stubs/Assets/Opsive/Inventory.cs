// Replacement of the Opsive Third Person Controller asset package: the inventory (loadout, counts, the held item, "Next Item"), item types and amounts, pickups.
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;

namespace Opsive.ThirdPersonController
{
	public class ItemType
	{
		public string name;
		public ItemType(string name) { this.name = name; }
	}

	public class ItemAmount
	{
		public ItemType ItemType;
		public int Amount;
		public ItemAmount() { }
		public ItemAmount(ItemType itemType, int amount) { Initialize(itemType, amount); }
		public void Initialize(ItemType itemType, int amount) { ItemType = itemType; Amount = amount; }
	}

	// Gives its items to the Inventory of what touches it (the held one becomes the new item) and removes itself.
	public class ItemPickup : MonoBehaviour
	{
		public ItemAmount[] m_ItemList;
		bool m_Taken;

		void OnTriggerEnter(Collider col)
		{
			Inventory.Inventory inventory = col.GetComponentInParent<Inventory.Inventory>();
			if (m_Taken || inventory == null) return;
			m_Taken = true;
			foreach (ItemAmount item in m_ItemList) if (item != null && item.ItemType != null) inventory.PickupItem(item.ItemType, item.Amount, true);
			Destroy(gameObject);
		}
	}
}

namespace Opsive.ThirdPersonController.Inventory
{
	// Its first Update takes m_DefaultLoadout and holds the first owned Item (a child of the character with that ItemType).
	public class Inventory : MonoBehaviour
	{
		public ItemAmount[] m_DefaultLoadout;
		Dictionary<ItemType, int> m_Count = new Dictionary<ItemType, int>();
		List<Item> m_Owned = new List<Item>();
		int m_Current = -1;
		bool m_Loaded;

		void Update()
		{
			if (!m_Loaded)
			{
				m_Loaded = true;
				if (m_DefaultLoadout != null)
					foreach (ItemAmount item in m_DefaultLoadout) if (item != null && item.ItemType != null) PickupItem(item.ItemType, item.Amount, false);
				if (m_Owned.Count > 0) Equip(0);
			}
			if (CF2Input.GetButtonDown("Next Item") && m_Owned.Count > 1) Equip((m_Current + 1) % m_Owned.Count);
		}


		public int GetItemCount(ItemType itemType)
		{
			int count;
			return m_Count.TryGetValue(itemType, out count) ? count : 0;
		}

		public void UseItem(ItemType itemType, int amount) { m_Count[itemType] = Mathf.Max(0, GetItemCount(itemType) - amount); }

		public void PickupItem(ItemType itemType, int amount, bool equip)
		{
			m_Count[itemType] = GetItemCount(itemType) + amount;
			foreach (Item item in GetComponentsInChildren<Item>(true))
			{
				if (item.m_ItemType != itemType || m_Owned.Contains(item)) continue;
				m_Owned.Add(item);
				if (equip) Equip(m_Owned.Count - 1);
			}
		}

		void Equip(int index)
		{
			m_Current = index;
			foreach (Item item in GetComponentsInChildren<Item>(true)) item.gameObject.SetActive(item == m_Owned[index]);
		}
	}
}
