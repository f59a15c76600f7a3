using UnityEngine;

public class CarShopManager : MonoBehaviour
{
	public StockCarProperties carProperties;
	public GameObject notEnoughCashParent;

	int currentCash;

	public void PurchaseCar ()
	{
		currentCash = PlayerPrefs.GetInt (TheManager.currentPlayerName + "Cash");

		if (currentCash >= carProperties.price)
		{
			PlayerPrefs.SetInt (TheManager.currentPlayerName + "Cash", currentCash - carProperties.price);
			PlayerPrefs.SetInt (TheManager.currentPlayerName + carProperties.carID + "Owned", 1);
			PlayerPrefs.SetString (TheManager.currentPlayerName + "CurrentCar", carProperties.carID);

			if (PlayerPrefs.GetInt (TheManager.currentPlayerName + "CareerStatus") == 1)
				PlayerPrefs.SetInt (TheManager.currentPlayerName + "CareerStatus", 2);
		}
		else
		{
			notEnoughCashParent.SetActive (true);
			TheManager.AlphaTweener (notEnoughCashParent);
		}
	}
}
