/*
 * Exercises scene 5 and some I2 helper types directly. The scene tests cover key-driven language
 * switching, an object pool, and data-reading scripts whose printed lines are matched in the
 * captured Output. The direct tests cover I2's event callback, both coroutine managers and the
 * rename attribute.
 */
using System;
using System.Collections;
using System.Linq;
using I2;
using I2.Loc;
using UnityEngine;
using Xunit;

public class LibraryTests : HostTest
{
    [Fact]
    public void KeysCAndDSetChineseAndEnglish()
    {
        Start(5);
        Run("key C");
        Assert.Equal("Chinese", LocalizationManager.CurrentLanguage);
        Run("key D");
        Assert.Equal("English", LocalizationManager.CurrentLanguage);
    }

    [Fact]
    public void PoolHoldsTenIdleCopiesAndCAndDFetchAndReturnOne()
    {
        Start(5);
        // The pool is taken as the last root named SinglePool in Engine.Roots, and its children
        // are the idle copies.
        Transform pool = Engine.Roots.Last(r => r.name == "SinglePool").transform;
        Assert.Equal(10, pool.childCount);
        Assert.False(pool.GetChild(0).gameObject.activeSelf);
        // C takes one copy out (10 to 9) and activates it as Prefab(Clone); D returns it, so the
        // count is back to 10 and GameObject.Find, which skips inactive objects, no longer sees
        // it.
        Run("key C");
        Assert.Equal(9, pool.childCount);
        Assert.NotNull(Find("Prefab(Clone)"));
        Run("key D");
        Assert.Equal(10, pool.childCount);
        Assert.Null(Find("Prefab(Clone)"));
    }

    [Fact]
    public void ReadDataAndMessageScriptsPrintAtStart()
    {
        Start(5);
        Assert.Contains("读取的内容:Sand dunes and a dry river bed", Output);
        // A quoted comma must stay inside val1, and a row without a third cell prints an empty
        // val2 right before the line end.
        Assert.Contains("key:title,val1:Desert, dunes,val2:1", Output);
        Assert.Contains("key:life,val1:20,val2:" + Environment.NewLine, Output);
        Assert.Contains("Whoo Hoo!", Output);
    }

    [Fact]
    public void I2HelpersOutliveLoadsSendToTheTargetAndKeepAttributes()
    {
        Start(1);
        // An EventCallback without a target must run without throwing; with a target and method
        // name it calls SettingBtn, which opens the language dialog.
        new EventCallback().Execute();
        new EventCallback { Target = Find("MainScenceDialog").GetComponent<MainScenceDialog>(), MethodName = "SettingBtn" }.Execute();
        Assert.NotNull(Find("LangeuageDialog"));
        bool ran = false;
        IEnumerator Later()
        {
            yield return new WaitForSeconds(0.5f);
            ran = true;
        }
        // The coroutine must survive LoadLevel(2) and still finish its half-second wait within one
        // simulated second.
        I2.CoroutineManager.Start(Later());
        Application.LoadLevel(2);
        Run("wait 1");
        Assert.True(ran);
        // Each read of pInstance must return the same object, flagged HideAndDontSave.
        I2.Loc.CoroutineManager hidden = I2.Loc.CoroutineManager.pInstance;
        Assert.Same(hidden, I2.Loc.CoroutineManager.pInstance);
        Assert.Equal(HideFlags.HideAndDontSave, hidden.gameObject.hideFlags);
        // This constructor takes the spacing first, then name and tooltip; the name-only overload
        // leaves HorizSpace at 0.
        RenameAttribute rename = new RenameAttribute(4, "Speed", "km/h");
        Assert.Equal(("Speed", "km/h", 4), (rename.Name, rename.Tooltip, rename.HorizSpace));
        Assert.Equal(0, new RenameAttribute("Speed").HorizSpace);
    }
}
