/*
 * Drives the hot update's screen through one lazily made shared instance. openView instantiates
 * the prefab and caches its child widgets; the other methods only write to those widgets, so
 * openView must come first, or they throw NullReferenceException on the unset fields. Text comes
 * from LanguageManager by key, which falls back to the key itself. Download progress goes through
 * ShowSize, which prints bytes done against the stored totalSize in kilobytes; the total is set by
 * setSize, SetInitDownLoad or a running ThreadDownloadPoint.
 */
using Assets.Plugins;
using com.game.manager;
using UnityEngine;

namespace com.game.module
{
    /// <summary>
    /// 更新界面: the hot update's screen; its words come from LanguageManager
    /// </summary>
    public class UpdateView
    {
        private static UpdateView _instance;

        public string url = "UI/UpdateView/UpdateView.assetbundle";
        public GameObject obj;
        public UILabel labelLoading;
        public UILabel sizeLabel;
        public GameObject button;
        private UISprite logo;
        private UILabel versionLabel;
        private long totalSize;

        public static UpdateView Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UpdateView();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 打开界面: the button stays hidden until the update needs it
        /// </summary>
        public void openView(GameObject prefab)
        {
            // Children are found by the names logo, version, loading, size and button; if one is
            // missing, Find gives null and the call after it throws, leaving only the fields set
            // so far.
            obj = (GameObject)Object.Instantiate(prefab);
            Transform view = obj.transform;
            logo = view.Find("logo").GetComponent<UISprite>();
            versionLabel = view.Find("version").GetComponent<UILabel>();
            labelLoading = view.Find("loading").GetComponent<UILabel>();
            sizeLabel = view.Find("size").GetComponent<UILabel>();
            button = view.Find("button").gameObject;
            button.SetActive(false);
        }

        public void ShowLogo(UIAtlas atlas)
        {
            logo.atlas = atlas;
        }

        public void ShowModel()
        {
            obj.SetActive(true);
        }

        public void SetInfo(string text)
        {
            labelLoading.text = text;
        }

        /// <summary>
        /// show: the text is the server's version number
        /// </summary>
        public void SetLasetVersion(string text, bool show)
        {
            // With show false the text goes in as is, without the version prefix.
            versionLabel.text = show ? LanguageManager.GetWord("UpdateView.Version") + text : text;
        }

        public void SetNewApkVersion()
        {
            labelLoading.text = LanguageManager.GetWord("UpdateView.NewClient");
            button.SetActive(true);
        }

        public void setSize(int total)
        {
            totalSize = total;
            ShowSize(0);
        }

        public void SetInitDownLoad(int done, int total)
        {
            totalSize = total;
            ShowSize(done);
        }

        /// <summary>
        /// The total stays as set until the download knows its own.
        /// </summary>
        public void UpdatethreadDownload(ThreadDownloadPoint download)
        {
            if (download.totalSize > 0)
            {
                totalSize = download.totalSize;
            }
            ShowSize(download.downloadSize);
        }

        private void ShowSize(long done)
        {
            // For example, 1536 bytes done of 1048576 shows the Size word, then 1.5/1024.0KB.
            sizeLabel.text = LanguageManager.GetWord("UpdateView.Size") + ToKB(done) + "/" + ToKB(totalSize) + "KB";
        }

        private static string ToKB(long size)
        {
            // Dividing by 1024f keeps the fraction; "0.0" rounds to one decimal and uses the
            // current culture's decimal separator.
            return (size / 1024f).ToString("0.0");
        }
    }
}
