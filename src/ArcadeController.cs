/*
 * Runs the arcade turn order over the avatars whose characters were selected. Start copies the
 * shared bullet count, drops the avatars of unselected characters and highlights the first one
 * left. Each SwitchNextPlayer call can use up a bullet and kill the active avatar. It then tells
 * every WinArcade to win once the round is over, and finally passes the turn to the next living
 * avatar.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.UI;

public class ArcadeController : MonoBehaviour 
{
    public CharacterAvatar[] CharacterAvatars;

    private List<CharacterAvatar> _characterAvatars;
    private int _activeIndex;
    private bool _giveLastChance = true;
    private int _bulletsCount;
    public List<CharacterAvatar> GetCharacterAvatars()
    {
        return _characterAvatars;
    }
    void Start () 
    {
        _bulletsCount = StaticData.BulletsCount;
        // Entry i of StaticData.Charaters matches CharacterAvatars[i], so the inspector array
        // needs at least five elements. Removing by reference keeps the remaining avatars in their
        // order.
        _characterAvatars = CharacterAvatars.ToList();
        for (int i=0; i < StaticData.Charaters.Length; i++)
        {
            if (!StaticData.Charaters[i])
            {
                _characterAvatars.Remove(CharacterAvatars[i]);
            }
        }
        UpdatePlayersActivity();
    }
    
    private int GetNextActivePlayerIndex(int currentIndex)
    {
        var result = currentIndex;
        // Wraps to 0 after the last avatar: with 4 avatars, index 3 moves to 0 and index 1 moves
        // to 2.
        if (result == _characterAvatars.Count - 1)
        {
            result = 0;
        }
        else
        {
            result += 1;    
        }
        return result;
    }
    private void UpdatePlayersActivity()
    {
        for (var i = 0; i < _characterAvatars.Count; i++)
        {
            _characterAvatars[i].Activate(_activeIndex == i);   
        }
          
    }
    
    public int GetBulletsCount()
    {
        return _bulletsCount;
    }
    
    public bool IsArcadeGameOver()
    {      
        // The round is over when no bullets remain or exactly one avatar is still alive.
        return (_bulletsCount == 0) || (_characterAvatars.Count(a=> !a.IsDied()) ==1);             
    }
    
    public void SwitchNextPlayer(bool isDied)
    {
        if (isDied)
        {
            _bulletsCount -= 1;
            _characterAvatars[_activeIndex].Die();
        }
        // This runs after Die, so the death just recorded counts toward the end of the round.
        if (IsArcadeGameOver())
        {
            foreach (var a in FindObjectsOfType<WinArcade>())
            {
                a.WinAll();
            }
        }
        var index = GetNextActivePlayerIndex(_activeIndex);
        
        int i = 0; 
        // Skips dead avatars. The cap of 100 steps ends the search even if every avatar is dead.
        while (_characterAvatars[index].IsDied())
        {
          index = GetNextActivePlayerIndex(index);
          ++i; 
          if (i == 100)
            break;
        }
        _activeIndex = index; 
        
        UpdatePlayersActivity();
    }

	void Update () 
    {

	}
}
