/*
 * Button handlers that switch scenes by build index. Most call Hide first, which asks the object
 * tagged HideMenu to hide everything when one exists. They then start a coroutine that waits one
 * or one and a half seconds before loading the target, so the hiding can play out first. Each
 * English handler has a Rus twin that loads a different index. The language choices store 1 or 2
 * under the Language key, which LanguageScript reads at start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ChangeScene : MonoBehaviour
{

    public void QuitApplication()
    {
        Application.Quit();
    }

    public void ChangeSceneClassic()
    {
        Hide();
        // The coroutine is started by its name, so the string must match the method name exactly
        // or nothing runs.
        StartCoroutine("WaitSomeSeconds");      
    }

    public IEnumerator WaitSomeSeconds()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(2);
    }

    private void Hide()
    {
        var gray = GameObject.FindGameObjectWithTag("HideMenu");
        if (gray != null)
        {
            var hideMenu = gray.GetComponent<HideMenu>();
            hideMenu.HideAll();
        }
    }

    public void ChangeSceneEffects()
    {
        Hide();
        StartCoroutine("WaitSomeSeconds1");
        
    }
    public IEnumerator WaitSomeSeconds1()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(3);

    }

    public void ChangeSceneMenu()
    {
        Hide();
        StartCoroutine("WaitSomeSeconds2");
    }
    public IEnumerator WaitSomeSeconds2()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(4);
 
    }

    public void ChangeSceneArcade()
    {
        Hide();
        StartCoroutine("WaitSomeSeconds3");
    }
    public IEnumerator WaitSomeSeconds3()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(5);
     
    }

    /// <summary>
    /// Shows the txtBull message instead of leaving when no bullet is loaded. The object must be
    /// active when this runs, because FindGameObjectWithTag returns only active objects. It is
    /// hidden first and shown again, so repeated clicks keep it findable.
    /// </summary>
    public void ChangeSceneArcadeWeapons()
    {
        var textbul = GameObject.FindGameObjectWithTag("txtBull");
        textbul.SetActive(false);
        if (StaticData.BulletsCount == 0)
        {
            textbul.SetActive(true);
        }
        else
        {
            Hide();
            StartCoroutine("WaitSomeSeconds4");
        }
    }

    public IEnumerator WaitSomeSeconds4()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(6);
     
    }

    /// <summary>
    /// Stores the chosen weapon before leaving. The overload below keeps whatever SelectedWeaponId
    /// already holds.
    /// </summary>
    public void ChangeSceneArcadeGame(int weaponId)
    {
        StaticData.SelectedWeaponId = weaponId;
        Hide();
        StartCoroutine("WaitSomeSeconds5");
    }
    public void ChangeSceneArcadeGame()
    {
        Hide();
        StartCoroutine("WaitSomeSeconds5");
    }

    public IEnumerator WaitSomeSeconds5()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(7);
       
    }

    public void ChangeSceneArcadeNumShots()
    {
        Hide();
        StartCoroutine("WaitSomeSeconds6");
    }

    public IEnumerator WaitSomeSeconds6()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(8);
        
    }

    public void ChangeScemeArcadeGameWithWeapons()
    {
        Hide();
        StartCoroutine("WaitSomeSeconds66");
    }

    public IEnumerator WaitSomeSeconds66()
    {
        // The page is read before the wait. Pages count from 0 and weapon ids from 1, so page 2
        // gives weapon 3. The scene must contain a ScrollSnapRect.
        ScrollSnapRect SNR = FindObjectOfType<ScrollSnapRect>();
        StaticData.SelectedWeaponId = SNR._currentPage + 1;
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(7);

    }

    /// <summary>
    /// Adds one loaded bullet to the shared count that ChangeSceneArcadeWeapons checks and
    /// ArcadeController starts from.
    /// </summary>
    public void SelectBullet()
    {
        StaticData.BulletsCount++;
        
    }

    //Russian
    public void ChangeSceneClassicRus()
    {
        Hide();
        StartCoroutine("WaitSomeSecondsRus");
    }

    public IEnumerator WaitSomeSecondsRus()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(10);
    }

    public void ChangeSceneRussian()
    {
        // Saves the language and loads at once, without hiding the menu or waiting.
        PlayerPrefs.SetInt("Language", 2);
        Application.LoadLevel(9);
    }

    public void ChangeSceneEnglish()
    {
        PlayerPrefs.SetInt("Language", 1);
        Application.LoadLevel(1);
    }

    public void ChangeSceneEffectsRus()
    {
        Hide();
        StartCoroutine("WaitSomeSecondsRus1");

    }
    public IEnumerator WaitSomeSecondsRus1()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(11);

    }

    public void ChangeSceneMenuRus()
    {
        Hide();
        StartCoroutine("WaitSomeSecondsRus2");
    }
    public IEnumerator WaitSomeSecondsRus2()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(12);

    }

    public void ChangeSceneArcadeRus()
    {
        Hide();
        StartCoroutine("WaitSomeSecondsRus3");
    }
    public IEnumerator WaitSomeSecondsRus3()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(13);

    }

    /// <summary>
    /// Same bullet check as ChangeSceneArcadeWeapons, leading to the Russian weapon scene.
    /// </summary>
    public void ChangeSceneArcadeWeaponsRus()
    {
        var textbul = GameObject.FindGameObjectWithTag("txtBull");
        textbul.SetActive(false);
        if (StaticData.BulletsCount == 0)
        {
            textbul.SetActive(true);
        }
        else
        {
            Hide();
            StartCoroutine("WaitSomeSecondsRus4");
        }
    }

    public IEnumerator WaitSomeSecondsRus4()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(14);

    }

    public void ChangeSceneArcadeGameRus(int weaponId)
    {
        StaticData.SelectedWeaponId = weaponId;
        Hide();
        StartCoroutine("WaitSomeSecondsRus5");
    }
    public void ChangeSceneArcadeGameRus()
    {
        Hide();
        StartCoroutine("WaitSomeSecondsRus5");
    }

    public IEnumerator WaitSomeSecondsRus5()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(15);

    }

    public void ChangeSceneArcadeNumShotsRus()
    {
        Hide();
        StartCoroutine("WaitSomeSecondsRus6");
    }

    public IEnumerator WaitSomeSecondsRus6()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(16);

    }

    public void ChangeScemeArcadeGameWithWeaponsRus()
    {
        Hide();
        StartCoroutine("WaitSomeSecondsRus66");
    }

    public IEnumerator WaitSomeSecondsRus66()
    {
        // Same page-to-weapon mapping as the English version, followed by the Russian game scene.
        ScrollSnapRect SNR = FindObjectOfType<ScrollSnapRect>();
        StaticData.SelectedWeaponId = SNR._currentPage + 1;
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(15);

    }
}
