using System.Collections.Generic;
using UnityEngine;

namespace TGF.ConfigManager
{
    /// <summary>
    /// A playable character and the running total of points that unlocks it.
    /// </summary>
    public class Postac
    {
        public int MinPunkty;

        public Postac(int minPunkty)
        {
            this.MinPunkty = minPunkty;
        }
    }

    /// <summary>
    /// Game configuration shared by the scenes.
    /// </summary>
    public class UstawieniaGry
    {
        public static readonly UstawieniaGry Instance = new UstawieniaGry();

        // The unlock costs WyborPostaci sets, in ascending order: characters 1, 6, 7, 5, 2, 3, 4.
        public List<Postac> Postaci = new List<Postac> {
            new Postac(0), new Postac(0), new Postac(0), new Postac(20), new Postac(50), new Postac(150), new Postac(500)
        };

        /// <summary>
        /// Shows the notice when the last round's points ("Punkty") took the running total
        /// ("allpunkty") to or past a character's cost that it was below before; hides it otherwise.
        /// </summary>
        public void CheckPointsToUnlockCharacter(GameObject notice)
        {
            int allpunkty = PlayerPrefs.GetInt("allpunkty");
            int przedtem = allpunkty - PlayerPrefs.GetInt("Punkty");
            bool odblokowana = false;
            foreach (Postac character in this.Postaci)
            {
                if (przedtem < character.MinPunkty && allpunkty >= character.MinPunkty)
                {
                    odblokowana = true;
                }
            }
            notice.SetActive(odblokowana);
        }
    }
}
