/*
 * Fetches a player list from a farm server over HTTP and builds one scrolling row per entry. Start
 * marks the view open, then SaveFromServer parses '#'-separated "name&content" records into the
 * parallel arrays name and content and passes the names to GenerateItem. A chosen row later reads
 * content by index, so row numbers must stay aligned with both arrays.
 */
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
	/// <summary>
	/// Placeholder names used until a response replaces them. GenerateItem also shows these when
	/// the server answers "Data_Full".
	/// </summary>
	public string[] name = new string[]
	{
		"farmer01",
		"farmer02",
		"farmer03",
		"farmer04",
		"farmer05"
	};
	/// <summary>
	/// Parallel to name, so content[i] belongs to name[i].
	/// </summary>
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
		string answer = LoadNameView.LoadData(LoadNameView.url, string.Empty, string.Empty);
		// LoadData turns a WebException into an empty string, so this branch also covers a failed
		// request.
		if (answer.Equals(string.Empty))
		{
			Singleton<LoadDataFromServer>.Instance.Messanger();
			return;
		}
		if (answer.Trim().Equals("Data_Full"))
		{
			SaveData.SaveDataFull(true);
		}
		else
		{
			// Example: "a&x#b" gives name {a, b} and content {x, ""}; any text after a second '&'
			// is dropped.
			string[] farms = answer.Split('#');
			this.name = new string[farms.Length];
			this.content = new string[farms.Length];
			for (int i = 0; i < farms.Length; i++)
			{
				string[] farm = farms[i].Split('&');
				this.name[i] = farm[0];
				this.content[i] = ((farm.Length > 1) ? farm[1] : string.Empty);
			}
		}
		this.GenerateItem(this.name);
	}

	/// <summary>
	/// There is no try block here, so a failed request throws to the caller.
	/// </summary>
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

	/// <summary>
	/// Returns false on any exception from opening the stream.
	/// </summary>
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
				// Only WebException is caught; other exceptions propagate to the caller.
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
			// The local player's own name is skipped, but the row number stays i + 1, so numbers
			// still match array positions.
			if (!listName[i].Equals(SaveData.GetName()))
			{
				GameObject itemObject = UnityEngine.Object.Instantiate<GameObject>(this.item, Vector3.zero, Quaternion.identity);
				ItemView itemView = itemObject.GetComponent<ItemView>();
				itemObject.transform.SetParent(this.grid.transform);
				itemView.SetStt(i + 1);
				itemView.SetName(listName[i]);
				itemObject.transform.localPosition = Vector3.zero;
				this.items.Add(itemObject);
			}
		}
		// A value of 0 scrolls the list to its bottom.
		this.scrollRect.verticalNormalizedPosition = 0f;
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Cleared before leaving, so the view reads as closed once the Menu scene loads.
			LoadNameView.unlockView = false;
			Application.LoadLevel("Menu");
		}
	}
}
