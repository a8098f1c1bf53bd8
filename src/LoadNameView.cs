using System.Collections.Generic;
using System.Net;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class LoadNameView : Singleton<LoadNameView>
{
	public static string url = "http://farm-server.example:3347/FarmServer/FarmServlet";
	public Scrollbar scrollBar;
	public List<GameObject> items;
	public GridLayoutGroup grid;
	public GameObject item;
	public ScrollRect scrollRect;
	public string[] name = new string[]
	{
		"farmer01",
		"farmer02",
		"farmer03",
		"farmer04",
		"farmer05"
	};
	public string[] content = new string[0];
	public static bool unlockView;

	private void Start()
	{
		this.items = new List<GameObject>();
		LoadNameView.unlockView = true;
		Singleton<LoadDataFromServer>.Instance.MessengerNotice();
		this.SaveFromServer();
	}

	public void SaveFromServer()
	{
		string text = LoadNameView.LoadData(LoadNameView.url, string.Empty, string.Empty);
		if (text.Equals(string.Empty))
		{
			Singleton<LoadDataFromServer>.Instance.Messanger();
			return;
		}
		if (text.Trim().Equals("Data_Full"))
		{
			SaveData.SaveDataFull(true);
		}
		else
		{
			string[] array = text.Split('#');
			this.name = new string[array.Length];
			this.content = new string[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				string[] array2 = array[i].Split('&');
				this.name[i] = array2[0];
				this.content[i] = ((array2.Length > 1) ? array2[1] : string.Empty);
			}
		}
		this.GenerateItem(this.name);
	}

	public static void SendToSaver(string name, string content)
	{
		using (WebClient webClient = new WebClient())
		{
			webClient.Encoding = Encoding.UTF8;
			webClient.Headers.Add("name", name);
			webClient.QueryString.Add("content", content);
			webClient.DownloadString(LoadNameView.url);
		}
	}

	public static bool CheckForInternetConnection()
	{
		try
		{
			using (WebClient webClient = new WebClient())
			{
				using (webClient.OpenRead(LoadNameView.url))
				{
					return true;
				}
			}
		}
		catch
		{
		}
		return false;
	}

	public static string LoadData(string url, string name, string content)
	{
		using (WebClient webClient = new WebClient())
		{
			webClient.Encoding = Encoding.UTF8;
			webClient.Headers.Add("name", name);
			webClient.QueryString.Add("content", content);
			try
			{
				return webClient.DownloadString(url);
			}
			catch (WebException)
			{
				return string.Empty;
			}
		}
	}

	public void GenerateItem(string[] listName)
	{
		this.items.ForEach(delegate(GameObject go)
		{
			UnityEngine.Object.Destroy(go);
		});
		this.items.Clear();
		Singleton<LoadDataFromServer>.Instance.MessengerSunceful();
		for (int i = 0; i < listName.Length; i++)
		{
			if (!listName[i].Equals(SaveData.GetName()))
			{
				GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.item, Vector3.zero, Quaternion.identity);
				ItemView component = gameObject.GetComponent<ItemView>();
				gameObject.transform.SetParent(this.grid.transform);
				component.SetStt(i + 1);
				component.SetName(listName[i]);
				gameObject.transform.localPosition = Vector3.zero;
				this.items.Add(gameObject);
			}
		}
		this.scrollRect.verticalNormalizedPosition = 0f;
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			LoadNameView.unlockView = false;
			Application.LoadLevel("Menu");
		}
	}
}
