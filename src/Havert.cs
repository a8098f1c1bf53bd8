/*
 * Animates one harvested item flying into a storage building and then removes it. Start caches the
 * SpriteRenderer and finds the two storage targets by scene object name. ChangedItem then reads
 * this object's own name to pick a sprite from one of the Inspector-assigned arrays and starts a
 * two-second linear iTween move. Wheat, Corn, Sugarcane, Carrot and Soybean fly to the food store,
 * and every other recognised name flies to the item store. The object destroys itself after two
 * seconds whether or not its name matched, so the flight and the lifetime end together.
 */
using UnityEngine;

public class Havert : MonoBehaviour
{
	/// <summary>
	/// Target for the five raw crops, found in Start by the scene name "Nhaluongthuc".
	/// </summary>
	private GameObject storageFood;
	/// <summary>
	/// Target for every other recognised item, found by the scene name "Nhathucpham".
	/// </summary>
	private GameObject storageItem;
	/// <summary>
	/// Sprite tables are filled in the Inspector and read at fixed indices in ChangedItem, so their
	/// order must match those indices; foodPlant needs at least seven entries because Lavender
	/// reads index 6.
	/// </summary>
	public Sprite[] foodPlant;
	/// <summary>
	/// Indexed 0 Chicken, 1 Rabbit, 2 Cow, 3 Pig, 4 Sheep, 5 Goat, 6 Fish, so it needs seven
	/// sprites in that order.
	/// </summary>
	public Sprite[] animals;
	/// <summary>
	/// Feed sprites indexed 0 Chicken, 1 Cow, 2 Fish, 3 Pig, 4 Rabbit, 5 Sheep, 6 Goat; it needs
	/// seven entries.
	/// </summary>
	public Sprite[] foodMill;
	/// <summary>
	/// Bread is index 0, Wafers 1 and Biscuit 2.
	/// </summary>
	public Sprite[] foodBackery;
	/// <summary>
	/// Cream is index 0, Cheese 1 and Butter 2.
	/// </summary>
	public Sprite[] foodDaily;
	/// <summary>
	/// Molasses is index 0, White Sugar 1 and Brown Sugar 2.
	/// </summary>
	public Sprite[] foodSugar;
	/// <summary>
	/// The names "Cake 1" to "Cake 3" map to indices 0 to 2.
	/// </summary>
	public Sprite[] foodPie;
	/// <summary>
	/// The names "Popcorn 1" and "Popcorn 2" map to indices 0 and 1.
	/// </summary>
	public Sprite[] foodPopcorn;
	/// <summary>
	/// Smack is index 0, Beanie 1 and Sweater 2.
	/// </summary>
	public Sprite[] foodLoom;
	/// <summary>
	/// Cached in Start, and every matched case in ChangedItem writes to it.
	/// </summary>
	private SpriteRenderer spriteRender;

	private void Start()
	{
		// This has to run before ChangedItem, because each matched case assigns a sprite through
		// this renderer, and the object must carry a SpriteRenderer for that to work.
		this.spriteRender = base.GetComponent<SpriteRenderer>();
		// GameObject.Find returns null when no active object has that name, and the .gameObject
		// access then throws. Both storage objects must therefore be active in the scene when this
		// item starts.
		this.storageFood = GameObject.Find("Nhaluongthuc").gameObject;
		this.storageItem = GameObject.Find("Nhathucpham").gameObject;
		// Each target position is read once, when the tween is built. If a storage building moves
		// during the flight, the item still lands at the old spot.
		this.ChangedItem();
		// The two-second lifetime equals the tween time, so the item disappears as it arrives. An
		// object with an unmatched name is still destroyed here, only without moving.
		UnityEngine.Object.Destroy(base.gameObject, 2f);
	}

	/// <summary>
	/// Matches the exact, case-sensitive object name. An instantiated copy keeps Unity's "(Clone)"
	/// suffix unless it is renamed, and any name not listed falls through with no sprite change and
	/// no tween.
	/// </summary>
	private void ChangedItem()
	{
		switch (base.gameObject.name)
		{
		// Each case sets the sprite and then moves the item to its store over 2 seconds with
		// linear easing. The speed is therefore constant, while the distance covered depends on
		// where the item started.
		case "Wheat":
			this.spriteRender.sprite = this.foodPlant[0];
			// iTween.Hash takes alternating key and value arguments: the target position, the time
			// in seconds and the ease type.
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageFood.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Corn":
			this.spriteRender.sprite = this.foodPlant[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageFood.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Sugarcane":
			this.spriteRender.sprite = this.foodPlant[2];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageFood.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Carrot":
			this.spriteRender.sprite = this.foodPlant[3];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageFood.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Soybean":
			this.spriteRender.sprite = this.foodPlant[4];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageFood.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		// Lavender reads foodPlant[6] and, unlike the other crops, flies to the item store.
		case "Lavender":
			this.spriteRender.sprite = this.foodPlant[6];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		// From here on, every case targets storageItem, and only the sprite array and index
		// differ, as listed on the sprite fields.
		case "Chicken":
			this.spriteRender.sprite = this.animals[0];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Cow":
			this.spriteRender.sprite = this.animals[2];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Pig":
			this.spriteRender.sprite = this.animals[3];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Goat":
			this.spriteRender.sprite = this.animals[5];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Rabbit":
			this.spriteRender.sprite = this.animals[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Sheep":
			this.spriteRender.sprite = this.animals[4];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Fish":
			this.spriteRender.sprite = this.animals[6];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Chicken Feed":
			this.spriteRender.sprite = this.foodMill[0];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Cow Feed":
			this.spriteRender.sprite = this.foodMill[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Goat Feed":
			this.spriteRender.sprite = this.foodMill[6];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Pig Feed":
			this.spriteRender.sprite = this.foodMill[3];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Rabbit Feed":
			this.spriteRender.sprite = this.foodMill[4];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Sheep Feed":
			this.spriteRender.sprite = this.foodMill[5];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Fish Feed":
			this.spriteRender.sprite = this.foodMill[2];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		// Example: an object named "White Sugar" shows foodSugar[1] and travels to storageItem in
		// 2 seconds.
		case "Molasses":
			this.spriteRender.sprite = this.foodSugar[0];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "White Sugar":
			this.spriteRender.sprite = this.foodSugar[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Brown Sugar":
			this.spriteRender.sprite = this.foodSugar[2];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Cream":
			this.spriteRender.sprite = this.foodDaily[0];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Cheese":
			this.spriteRender.sprite = this.foodDaily[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Butter":
			this.spriteRender.sprite = this.foodDaily[2];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Bread":
			this.spriteRender.sprite = this.foodBackery[0];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Wafers":
			this.spriteRender.sprite = this.foodBackery[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Biscuit":
			this.spriteRender.sprite = this.foodBackery[2];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Smack":
			this.spriteRender.sprite = this.foodLoom[0];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Beanie":
			this.spriteRender.sprite = this.foodLoom[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Sweater":
			this.spriteRender.sprite = this.foodLoom[2];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Cake 1":
			this.spriteRender.sprite = this.foodPie[0];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Cake 2":
			this.spriteRender.sprite = this.foodPie[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Cake 3":
			this.spriteRender.sprite = this.foodPie[2];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Popcorn 1":
			this.spriteRender.sprite = this.foodPopcorn[0];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		case "Popcorn 2":
			this.spriteRender.sprite = this.foodPopcorn[1];
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				this.storageItem.transform.position,
				"time",
				2,
				"easetype",
				iTween.EaseType.linear
			}));
			break;
		}
	}
}
