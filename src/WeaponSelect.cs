/*
 * A weapon selection button: tapping or clicking it shows the weapon at WeaponIndex, hides every
 * other weapon and swaps the box textures between their selected and normal forms. Start restores
 * the weapon saved under Utils.CurrentWeapon, so the weapons, weapon_box and both texture arrays
 * must line up by index. Every release on the button also calls unlock, which spends dollars from
 * the UsersCurrency on the GBUI object and can overwrite the saved weapon.
 */
using UnityEngine;

public class WeaponSelect : MonoBehaviour
{
    public Texture[] normal_texture;
    public Texture[] selectr_texture;
    public AudioSource buttonClick;
    public GameObject[] weapons;
    public GameObject[] weapon_box;
    /// <summary>
    /// Index of the active weapon, read from PlayerPrefs in Start and read again after a purchase
    /// in unlock.
    /// </summary>
    int currentWeapon ;
    public WeaponBtn btns;
    public int WeaponIndex;
    public enum WeaponBtn
    {
       A=0,B=1,C=2
    }
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a first run starts on weapon 0.
        currentWeapon = PlayerPrefs.GetInt(Utils.CurrentWeapon);
        weapons[currentWeapon].SetActive(true);
        weapon_box[currentWeapon].guiTexture.texture = selectr_texture[currentWeapon];
        disableObjects(currentWeapon);
    }

    void playSound()
    {
        if (PlayerPrefs.GetInt(Utils.Sound) == 1)
        {

            buttonClick.Play();
        }
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Home))
        {
            Application.Quit();
        }
        if (Input.GetKey(KeyCode.Menu))
        {
            Application.LoadLevel("Home");
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Home");
        }
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // HitTest checks this object's own GUITexture, so only touches on this button
                // count; the sound plays on press and the action on release.
                if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
                {
                    playSound();
                }
                if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
                {
                    ActionUp();
                    unlock();
                }
            }
        }
    }

    void OnMouseEnter()
    {
        if (!IsMobile())
        {
            playSound();
        }
    }

    void OnMouseExit()
    {
        if (!IsMobile())
        {
        }
    }

    /// <summary>
    /// Unlock runs on every platform here, and ActionUp only off Android and iOS.
    /// </summary>
    void OnMouseUp()
    {
        if (!IsMobile())
        {
            ActionUp();
        }
        unlock();
    }

    bool IsMobile()
    {
        // Android and iOS count as mobile, as in the other buttons.
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
    }

    void ActionUp()
    {
        switch (btns)
        {
            case WeaponBtn.A:
                weapons[WeaponIndex].SetActive(true);
                disableObjects(WeaponIndex);
                weapon_box[WeaponIndex].guiTexture.texture = selectr_texture[WeaponIndex];
                // Only button A saves the choice; B and C show the weapon without writing to
                // PlayerPrefs.
                PlayerPrefs.SetInt(Utils.CurrentWeapon, WeaponIndex);
                break;
            case WeaponBtn.B:
                weapons[WeaponIndex].SetActive(true);
                disableObjects(WeaponIndex);
                weapon_box[WeaponIndex].guiTexture.texture = selectr_texture[WeaponIndex];
                break;
            case WeaponBtn.C:
                weapons[WeaponIndex].SetActive(true);
                disableObjects(WeaponIndex);
                weapon_box[WeaponIndex].guiTexture.texture = selectr_texture[WeaponIndex];
                break;
        }
    }

    void unlock()
    {
        // Needs an object named "GBUI" carrying UsersCurrency in the scene.
        GameObject userCurrency = GameObject.Find("GBUI");
        UsersCurrency userMoney = userCurrency.GetComponent<UsersCurrency>();
        // Example: 1,200,000 dollars passes this check and drops to 1,100,000, then also passes
        // the next check and ends at 100,000 with weapon 2 saved; 150,000 ends at 50,000 with
        // weapon 1 saved.
        if (userMoney.totalDollars >= 100000)
        {
            PlayerPrefs.SetInt(Utils.CurrentWeapon, 1);
            userMoney.totalDollars = userMoney.totalDollars - 100000;
            currentWeapon = PlayerPrefs.GetInt(Utils.CurrentWeapon);
            weapons[currentWeapon].SetActive(true);
        }
        if (userMoney.totalDollars >= 1000000)
        {
            PlayerPrefs.SetInt(Utils.CurrentWeapon, 2);
            userMoney.totalDollars = userMoney.totalDollars - 1000000;
            currentWeapon = PlayerPrefs.GetInt(Utils.CurrentWeapon);
            weapons[currentWeapon].SetActive(true);
        }
    }

    void disableObjects(int index)
    {
        // The loop runs over weapons.Length, so weapon_box and normal_texture need at least that
        // many entries; the chosen index keeps its current state.
        for (int i = 0; i < weapons.Length;i++ )
        {
            if (i != index)
            {
                weapons[i].SetActive(false);
                weapon_box[i].guiTexture.texture = normal_texture[i];

            }
        }
    }
     
    

}
