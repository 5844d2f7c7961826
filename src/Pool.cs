/*
 * Keeps a fixed set of inactive copies of one prefab. CreatePool must run first to fill it;
 * GetObject then activates and returns the first inactive copy, or null when every copy is active.
 */
using UnityEngine;

public class Pool : MonoBehaviour {

	public void CreatePool(GameObject ObjectToPool, int numberOfObjects)
	{
		ObjectPool = new GameObject[numberOfObjects];
		this.ObjectToPool = ObjectToPool;
		
		for (int i = 0; i < ObjectPool.Length; i++) 
		{
			ObjectPool[i] = Instantiate(ObjectToPool) as GameObject;
			ObjectPool[i].SetActive(false);

		}

	}
	
	public GameObject GetObject()
	{
		for (int i = 0; i < ObjectPool.Length; i++) 
		{
			// A destroyed slot gets a new inactive copy, which a later call can return.
			if(ObjectPool[i])
			{
				if(!ObjectPool[i].activeSelf)
				{
					ObjectPool[i].SetActive(true);

					return ObjectPool[i];
				}
			}
			else
			{
				ObjectPool[i] = Instantiate(ObjectToPool) as GameObject;
				ObjectPool[i].SetActive(false);
			}
		}
		
		return null;
	}

	private GameObject[] ObjectPool;
	private GameObject ObjectToPool;
}
