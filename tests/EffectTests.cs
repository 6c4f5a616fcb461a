/*
 * Checks the effect scripts through Scenes and Engine.RunFrames. The tests cover the fader's alpha
 * while its object is active and after it is turned off, the overlay's drawn quad or its absence,
 * the crate's spin, and the ad script's log line. Output, from the EngineTest base, returns what a
 * run writes to the console, which is how lines from GL.End are seen.
 */
using UnityEngine;
using Xunit;

public class EffectTests : EngineTest
{
    [Fact]
    public void Fader_BlinksWhileTheObjectIsActive()
    {
        fader blink = Scenes.Fader();
        // 16, 31 and 61 frames are about 0.27, 0.52 and 1.02 s of clock.
        Engine.RunFrames(16);
        Assert.InRange(blink.UiElement.alpha, 0.45f, 0.55f);
        Engine.RunFrames(15);
        Assert.InRange(blink.UiElement.alpha, 0f, 0.05f);
        Engine.RunFrames(30);
        Assert.InRange(blink.UiElement.alpha, 0.95f, 1f);
        blink.gameObject.SetActive(false);
        float alpha = blink.UiElement.alpha;
        Engine.RunFrames(60);
        Assert.Equal(alpha, blink.UiElement.alpha);
    }

    [Fact]
    public void FadeOverlay_DrawsAFullScreenQuadInTheMaterialsColour()
    {
        Scenes.FadeOverlay(new Material { color = new Color(0f, 0f, 0f, 0.5f) });
        Assert.Contains("GL: quad RGBA(0.000, 0.000, 0.000, 0.500) (0.00, 0.00, -12.00) (0.00, 1.00, -12.00) (1.00, 1.00, -12.00) (1.00, 0.00, -12.00)",
            Output(() => Engine.RunFrames(1)));
        Scenes.FadeOverlay(null);
        Assert.DoesNotContain("GL:", Output(() => Engine.RunFrames(1)));
    }

    [Fact]
    public void Crate_StartsSpinning()
    {
        DigitalRuby.ThunderAndLightning.DemoPathScript demo = Scenes.Crate();
        Engine.RunFrames(1);
        Assert.Equal("(0.20, 0.30, 0.40)", demo.Crate.GetComponent<Rigidbody>().angularVelocity.ToString());
    }

    [Fact]
    public void Ad_LogsOnStart()
    {
        Scenes.Ad();
        Assert.Contains("Chal gya Ad", Output(() => Engine.RunFrames(1)));
    }
}
