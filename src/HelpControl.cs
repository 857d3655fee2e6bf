/*
 * Drives a scripted tutorial scene. A timed intro runs first; then each public button handler
 * plays bike and rider animations and swaps which prompt object is active, so the prompts go jump,
 * frontwheeling, backwheeling and race in turn. Race starts the bike's Move component and wheel
 * Animators and arms an 8 s timeout, t12, which Brake cancels. Brake stops the bike and returns to
 * MainMenu 3 s later. Skip leaves at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HelpControl : MonoBehaviour
{
	public GameObject end;

	public GameObject W;
	public GameObject C;
	public GameObject p;
	public GameObject G;

	public GameObject Glow;
	public GameObject Circle;

	public GameObject Bike;
	public GameObject Part;
	public GameObject Biker;

	public GameObject MainCamera;

	public GameObject jump;
	public GameObject frontwheeling;
	public GameObject backwheeling;
	public GameObject brake;
	public GameObject race;

	public GameObject frontwheel;
	public GameObject backwheel;

	void Start(){
		Invoke ("t1",1.5f);
	}

	/// <summary>
	/// Runs 1.5 s after Start and chains t2 2.5 s later, so the main camera comes on 4 s in.
	/// </summary>
	void t1 () {
		W.SetActive (false);
		p.SetActive (false);
		G.SetActive (false);
		C.SetActive (false);
		Invoke ("t2",2.5f);
	}

	void t2 () {
		Glow.SetActive (false);
		Circle.SetActive (false);
		MainCamera.SetActive (true);
	}
	
	public void Skip() {
		admob.Admob.Instance().showBannerRelative (admob.AdSize.Banner , admob.AdPosition.TOP_CENTER , 0 , "defaultBanner");
		SceneManager.LoadScene ("MainMenu");
	}

	public void Jump() {
		Part.GetComponent<Animation> ().Play ("BikeJump");
		Biker.GetComponent<Animation> ().Play ("BikerFrontJump");

		jump.SetActive (false);
		frontwheeling.SetActive (true);
	}

	public void FrontWheeling() {
		Bike.GetComponent<Animation> ().Play ("BikeAnim");
		Biker.GetComponent<Animation> ().Play ("BikerFrontJump");

		frontwheeling.SetActive (false);
		backwheeling.SetActive (true);
	}

	public void BackWheeling() {
		Bike.GetComponent<Animation> ().Play ("BikeBackAnim");
		Biker.GetComponent<Animation> ().Play ("BikerFrontJump");

		backwheeling.SetActive (false);
		race.SetActive (true);
	}

	public void Brake() {
		Bike.GetComponent<Move> ().enabled = false;
		brake.SetActive (false);
		// Cancels the pending timeout so it cannot stop the bike and re-show the race prompt after
		// braking.
		CancelInvoke ("t12");

		frontwheel.GetComponent<Animator> ().enabled = false;
		backwheel.GetComponent<Animator> ().enabled = false;

		// end appears 1 s after braking, and t13 loads MainMenu 2 s after that.
		Invoke ("t11",1f);
	}

	public void Race() {
		Bike.GetComponent<Move> ().enabled = true;

		frontwheel.GetComponent<Animator> ().enabled = true;
		backwheel.GetComponent<Animator> ().enabled = true;
		race.SetActive (false);
		brake.SetActive (true);
		Invoke ("t12",8f);
	}

	void t11 () {
		end.SetActive (true);
		Invoke ("t13",2f);
	}

	void t12 () {
		Bike.GetComponent<Move> ().enabled = false;
		brake.SetActive (false);
		race.SetActive (true);
	}

	void t13 () {
		admob.Admob.Instance().showBannerRelative (admob.AdSize.Banner , admob.AdPosition.TOP_CENTER , 0 , "defaultBanner");
		SceneManager.LoadScene ("MainMenu");
	}
}
