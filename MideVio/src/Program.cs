using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Main;
using MideVio.Models.RemoteSetting;
using MideVio.Presenters;
using MideVio.Repository;
using MideVio.Views;
using MideVio.Views.Main;
using System;
using System.IO;
using System.Windows.Forms;

namespace MideVio;

public static class Program
{
    /// <summary>
    /// One running copy at a time: a second start shows RunView, whose button exits. Otherwise the
    /// main window with its presenter; the window's Load starts the start-up chain.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // A lock on a file held while this copy runs (a named Mutex is not seen by other processes
        // under Mono); the system frees it when the process ends.
        using var instanceLock = new FileStream(Path.Combine(Path.GetTempPath(), Project.Project_Name + ".lock"),
            FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        try
        {
            instanceLock.Lock(0, 1);
        }
        catch (IOException)
        {
            Application.Run(new RunView());
            return;
        }

        var mainView = new MainView();
        // Mono's X11 driver does not maximize a FixedDialog; the window gets the screen's working
        // area, as maximizing gives it on Windows.
        if (Type.GetType("Mono.Runtime") != null)
        {
            mainView.WindowState = FormWindowState.Normal;
            mainView.Bounds = Screen.PrimaryScreen.WorkingArea;
        }
        CreateMainPresenter(mainView);
        Application.Run(mainView);
    }

    /// <summary>
    /// The main presenter over the view, with the real model and repositories.
    /// </summary>
    public static MainPresenter CreateMainPresenter(IMainView mainView)
    {
        return new MainPresenter(mainView,
            new MainModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()),
            new SettingRepository(),
            new MainRepository(),
            new DestinationRepository(),
            new DescriptionAppRepository(),
            new RemoteSettingRepository(),
            new RemoteSettingModel(),
            new ServerRepository());
    }
}
