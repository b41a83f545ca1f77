using System.Linq;
using TGF.ConfigManager;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, where a fault would hide.</summary>
public class RuleTests : Play
{
    [Fact]
    public void LosowanieMapsScoreBandsToIntervalAndFallSpeed()
    {
        Start("Gra");
        Gra gra = Get<Gra>("gra");
        Assert.Equal(1.0f, gra.Losowanie(50));
        Assert.Equal(1.8f, gra.predkoscSpadania);
        Assert.Equal(1.2f, gra.Losowanie(0));
        Assert.Equal(1.0f, gra.predkoscSpadania);
        Assert.Equal(0.9f, gra.Losowanie(301));
        Assert.Equal(3.25f, gra.predkoscSpadania);
        // A band edge and 85 to 95 fall in a band.
        Assert.Equal(1.1f, gra.Losowanie(30));
        Assert.Equal(1.5f, gra.predkoscSpadania);
        Assert.Equal(0.9f, gra.Losowanie(90));
        Assert.Equal(2.3f, gra.predkoscSpadania);
        gra.zabilem = true;
        Assert.Equal(1.2f, gra.Losowanie(3));
        Assert.Equal(2.3f, gra.predkoscSpadania);
    }

    [Fact]
    public void StopaForcesTheMissingKindWhenABucketKeptItsState()
    {
        // Row 1 comes while every bucket has held state 1, row 3 after two rows in state 2; a few
        // rounds, so that a chance roll can't pass for the rule.
        for (int runda = 0; runda < 5; runda++)
        {
            Start("Gra", "tap w1", "tap w2", "tap w3");
            Stopa[] rzad = null;
            Until(() =>
            {
                if (Time.timeScale == 0)
                    Do("touch");
                rzad = Player.Objects.Select(g => g.GetComponent<Stopa>()).Where(s => s != null && s.gra != null).ToArray();
                return rzad.Any(s => s.nrWiersza == 3);
            });
            Assert.All(rzad.Where(s => s.nrWiersza == 1), s => Assert.True(s.liczbaLos < 5));
            Assert.All(rzad.Where(s => s.nrWiersza == 3), s => Assert.True(s.liczbaLos > 4));
        }
    }

    [Theory]
    [InlineData(40, 5, false)]
    [InlineData(45, 5, true)]
    [InlineData(0, 20, true)]
    [InlineData(0, 0, false)]
    [InlineData(400, 200, true)]
    [InlineData(600, 100, false)]
    public void UnlockNoticeShowsOnlyWhenTheRoundCrossedACharactersCost(int przedtem, int punkty, bool widoczna)
    {
        PlayerPrefs.SetInt("allpunkty", przedtem + punkty);
        PlayerPrefs.SetInt("Punkty", punkty);
        GameObject notice = new GameObject("odblokowana");
        notice.SetActive(!widoczna);
        UstawieniaGry.Instance.CheckPointsToUnlockCharacter(notice);
        Assert.Equal(widoczna, notice.activeSelf);
    }
}
