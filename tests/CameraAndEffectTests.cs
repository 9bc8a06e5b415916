/*
 * Drives the camera, trigger, rotation, explosion, particle, fire and water scripts through the
 * in-memory host. Each test builds its objects and runs frames, or sends the trigger messages that
 * physics would. It then asserts on which objects are active and on positions, angles, velocities
 * and material values. Scripts on active objects wake as soon as they are added, so some effects
 * are checked before any frame runs.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Effects;
using UnityStandardAssets.Water;
using Xunit;

public class CameraAndEffectTests : SceneTest
{
    [Fact]
    public void Job27_ViewButtons_LeaveExactlyOneCameraAndIconOn()
    {
        var views = Obj("views").AddComponent<cameraController>();
        views.RccCam = Obj("back camera");
        views.right = Obj("right camera");
        var up = Obj("top camera", "upCam");
        var left = Obj("left camera", "backCam");
        var inner = Obj("inner camera", "innerView");
        views.topviewImg = Obj("top icon");
        views.leftviewImg = Obj("left icon");
        views.rightviewImg = Obj("right icon");
        views.backviewImg = Obj("back icon");
        views.innerviewImg = Obj("inner icon");
        GameObject[] cameras = { up, left, views.right, views.RccCam, inner };
        GameObject[] icons = { views.topviewImg, views.leftviewImg, views.rightviewImg, views.backviewImg, views.innerviewImg };
        // Builds the expected flags from array position, so for index i exactly the i-th camera
        // and the i-th icon must be active; both arrays list the views in the same order: top,
        // left, right, back, inner.
        void OnlyOn(int index)
        {
            Assert.Equal(Array.ConvertAll(cameras, c => c == cameras[index]), Array.ConvertAll(cameras, c => c.activeSelf));
            Assert.Equal(Array.ConvertAll(icons, c => c == icons[index]), Array.ConvertAll(icons, c => c.activeSelf));
        }
        Run(0.02f);
        // Index 3 is RccCam and the back icon, so the back view is what the first frame leaves on.
        OnlyOn(3);
        views.UpCam();
        OnlyOn(0);
        views.Left();
        OnlyOn(1);
        views.Right();
        OnlyOn(2);
        views.innview();
        OnlyOn(4);
        views.back();
        OnlyOn(3);
    }

    [Fact]
    public void Job28_CutCameras_SwitchForTheirMomentsAndFollow()
    {
        var stunt = Obj("stunt camera", "stuntCam");
        var main = Obj("main camera", "MainCamera");
        var ramp = Obj("ramp");
        ramp.AddComponent<stuntCamera>();
        var secondRamp = Obj("second ramp");
        secondRamp.AddComponent<stuntCamera>();
        var plane = Obj("plane");
        var action = plane.AddComponent<actionCameraOfplane>();
        action.actionCamera = Obj("action camera");
        var finishCam = Obj("finish camera");
        var animator = finishCam.AddComponent<Animator>();
        animator.enabled = false;
        var finish = Obj("finish");
        finish.AddComponent<finishCamera>().cam = finishCam;
        plane.transform.position = new Vector3(1, 2, 3);
        var follow = Obj("follow camera").AddComponent<cameraPosition>();
        follow.plane = plane;
        var player = Player();
        var runway = Obj("runway", "run-way").AddComponent<Collider>();
        Run(0.02f);
        Assert.False(stunt.activeSelf);
        // The follow camera is expected at the plane's x and y and 24 further along z: the plane
        // at (1, 2, 3) gives (1, 2, 27) after one frame.
        Assert.Equal((1f, 2f, 27f), (follow.transform.position.x, follow.transform.position.y, follow.transform.position.z));

        secondRamp.SendMessage("OnTriggerEnter", player);
        // SendMessage reaches every script on the plane, so actionCameraOfplane gets the runway
        // collider; after this and the second ramp's entry, only the stunt camera may be on.
        plane.SendMessage("OnTriggerStay", runway);
        Assert.True(stunt.activeSelf && !main.activeSelf && !action.actionCamera.activeSelf);
        plane.SendMessage("OnTriggerExit", runway);
        finish.SendMessage("OnTriggerEnter", player);
        Assert.True(action.actionCamera.activeSelf && animator.enabled);
        // Just over three seconds later the main camera must be back and both cut cameras off.
        Run(3.1f);
        Assert.True(!stunt.activeSelf && main.activeSelf && !action.actionCamera.activeSelf);
    }

    [Fact]
    public void Job29_SmallBehaviours_HideTurnAndRemoveOnTime()
    {
        var shown = Obj("helper").AddComponent<helper>();
        shown.Helper = Obj("help text");
        var hint = Obj("hint");
        hint.AddComponent<hide>();
        var stair = Obj("stair", "stair");
        Obj("stairs").AddComponent<stairhide>();
        var star = Obj("star").AddComponent<starRotate>();
        var turntable = Obj("vehicle").AddComponent<vehiclesRotate>();
        Run(1);
        Assert.False(stair.activeSelf);
        // After one second of frames the star is expected at 90 degrees and the turntable at 350,
        // which is -10 wrapped into 0..360 by Mathf.Repeat in Transform.Rotate; the last argument
        // compares to one decimal place.
        Assert.Equal(90f, star.transform.eulerAngles.y, 1);
        Assert.Equal(350f, turntable.transform.eulerAngles.y, 1);
        After(2, () => !shown.Helper.activeSelf);
        // !hint uses Object's implicit bool, which turns false once the hint object is destroyed.
        After(2, () => !hint);
        star.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.False(star.gameObject.activeSelf);
    }

    [Fact]
    public void Job30_Explosion_PushesEachBodyInRangeAwayOnce()
    {
        var explosion = Obj("explosion");
        explosion.AddComponent<ParticleSystemMultiplier>().multiplier = 2;
        explosion.AddComponent<ExplosionPhysicsForce>();
        var near = Obj("crate");
        near.transform.position = new Vector3(5, 0, 0);
        near.AddComponent<Collider>();
        // Two colliders on one crate give OverlapSphere two hits on the same Rigidbody, yet the
        // expected velocity is that of a single push.
        near.AddComponent<Collider>();
        var body = near.AddComponent<Rigidbody>();
        body.mass = 2;
        var far = Obj("far crate");
        far.transform.position = new Vector3(30, 0, 0);
        far.AddComponent<Collider>();
        var farBody = far.AddComponent<Rigidbody>();
        Host.RunFrame(0.02f);
        // No push after the first frame; after the third the crate moves at 3 along x, away from
        // the explosion at the origin, with mass 2 halving the impulse, while the crate at x 30
        // stays still.
        Assert.Equal(0f, body.velocity.x);
        Host.RunFrame(0.02f);
        Host.RunFrame(0.02f);
        Assert.Equal(3f, body.velocity.x, 4);
        Assert.Equal(0f, farBody.velocity.x);
    }

    [Fact]
    public void Job31_ParticleScale_ScalesAndRestartsEverySystem()
    {
        var effect = Obj("effect");
        effect.AddComponent<ParticleSystemMultiplier>().multiplier = 3;
        var child = Obj("sparks").AddComponent<ParticleSystem>();
        child.transform.parent = effect.transform;
        var own = effect.AddComponent<ParticleSystem>();
        Run(0.02f);
        foreach (var system in new[] { own, child })
        {
            // From the stub's defaults of 1, 5 and 5, a multiplier of 3 must give size 3 and speed
            // 15 but lifetime 10.
            Assert.Equal((3f, 15f, 10f), (system.startSize, system.startSpeed, system.startLifetime));
            Assert.True(system.isPlaying);
        }
    }

    [Fact]
    public void Job32_FireOut_StopsEmissionFlickerLightAndPlaysSmoke()
    {
        var fire = Obj("fire");
        var extinguishable = fire.AddComponent<ExtinguishableParticleSystem>();
        var flames = Obj("flames").AddComponent<ParticleSystem>();
        flames.transform.parent = fire.transform;
        var embers = Obj("embers").AddComponent<ParticleSystem>();
        // The embers sit two levels below the fire, so the emission assertion checks that
        // extinguishing also reaches nested systems.
        embers.transform.parent = flames.transform;
        var glow = Obj("glow");
        glow.transform.parent = fire.transform;
        var light = glow.AddComponent<Light>();
        var fireLight = glow.AddComponent<FireLight>();
        var smoke = Obj("smoke").AddComponent<SmokeParticles>();
        smoke.extinguishSounds = new[] { new AudioClip(), new AudioClip() };
        var sound = smoke.gameObject.AddComponent<AudioSource>();
        // Twenty runs of 0.1 s: after each, the glow's local position must stay within 0.5 of one
        // unit up on every axis.
        for (int i = 0; i < 20; i++)
        {
            Run(0.1f);
            var offset = glow.transform.localPosition - Vector3.up;
            Assert.True(Math.Abs(offset.x) <= 0.5f && Math.Abs(offset.y) <= 0.5f && Math.Abs(offset.z) <= 0.5f);
        }
        // The smoke must have chosen one of its two clips and started it within those two seconds.
        Assert.Contains(sound.clip, smoke.extinguishSounds);
        Assert.True(sound.isPlaying);

        extinguishable.Extinguish();
        Assert.False(flames.emission.enabled || embers.emission.enabled);
        fireLight.Extinguish();
        var stopped = glow.transform.localPosition;
        Run(0.5f);
        Assert.False(light.enabled);
        // Half a second after the fire light is put out, the light must be disabled and the glow
        // must not have moved.
        Assert.Equal(stopped, glow.transform.localPosition);
    }

    [Fact]
    public void Job33_Displace_SetsTheKeywordsWhileEnabledAndDisabled()
    {
        var water = Obj("water");
        water.AddComponent<WaterBase>();
        var displace = water.AddComponent<GerstnerDisplace>();
        // Adding GerstnerDisplace to an active object already sends OnEnable, so the keywords are
        // checked before any frame runs; the stub keeps keywords in one static set shared by all
        // objects.
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        displace.enabled = false;
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
    }

    [Fact]
    public void Job33_WaterBasic_ScrollsTheWaveOffsetWrapped()
    {
        var material = new Material();
        material.SetVector("WaveSpeed", new Vector4(1, 30, -2, 0.5f));
        material.SetFloat("_WaveScale", 0.5f);
        var water = Obj("water");
        water.AddComponent<Renderer>().sharedMaterial = material;
        water.AddComponent<WaterBasic>();
        Run(1);
        // The expected offset is each WaveSpeed component times Time.time / 20 * _WaveScale,
        // wrapped into 0..1. If Time.time were 1, scale would be 0.025, y would be Repeat(0.75, 1)
        // = 0.75 and z would be Repeat(-0.05, 1) = 0.95.
        var scale = Time.time / 20 * 0.5f;
        var offset = material.GetVector("_WaveOffset");
        Assert.Equal(Mathf.Repeat(scale, 1), offset.x, 4);
        Assert.Equal(Mathf.Repeat(30 * scale, 1), offset.y, 4);
        Assert.Equal(Mathf.Repeat(-2 * scale, 1), offset.z, 4);
        Assert.InRange(offset.y, 0, 1);
        Assert.InRange(offset.z, 0, 1);
    }

    [Fact]
    public void Job33_MeshContainer_WritesEditsBackOnUpdateOnly()
    {
        var mesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0) }, normals = new[] { Vector3.up } };
        var container = new MeshContainer(mesh);
        container.vertices[0] = new Vector3(1, 2, 3);
        container.normals[0] = new Vector3(1, 0, 0);
        // The stub's Mesh hands out and stores copies, so writing into the container's arrays
        // leaves the mesh at 0 until Update writes them back.
        Assert.Equal(0f, mesh.vertices[0].x);
        container.Update();
        Assert.Equal((1f, 1f), (mesh.vertices[0].x, mesh.normals[0].x));
    }
}
