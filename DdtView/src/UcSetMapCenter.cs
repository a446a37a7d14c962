/*
 * Lets the user choose a map center and zoom level and save them. Coordinates come from a preset
 * city list or from a host that answers OnGetMapCenter and calls Setlnglat, because both boxes are
 * read-only. Load fills the four levels and shows the current values from dataManager.UserInfo.
 * Confirm parses the boxes, writes them through Xml_UserPwd.SetMapConfig, and updates UserInfo in
 * memory only if the write succeeds. It then raises OnsetCenterSessce with lat, lng and level.
 */
using System;
using System.Windows.Forms;
using DataManager.NewWebService;
using DataManager;
using Entity;
namespace DdtView
{
    public partial class UcSetMapCenter : UserControl
    {
        #region 页面数据初始化
        private string _WebServiceUrl;
        public string WebServiceUrl
        {
            get { return _WebServiceUrl; }
            set { _WebServiceUrl = value; }
        }

        /// <summary>
        /// Created in Load with its Url taken from ConfigManager.WebServiceUrl.
        /// </summary>
        public GPSData_WebService service;
        private uint _UID;
        public uint UID
        {
            get { return _UID; }
            set { _UID = value; }
        }

        /// <summary>
        /// Raised by the "在地图获取中心点" button with the chosen city name under the "city" key.
        /// </summary>
        public event EventHandler<ServerPushEventArgs> OnGetMapCenter;
        public event EventHandler<MapCenterEventArgs> OnsetCenterSessce;
        public event EventHandler<EventArgs> oncancel;

        public UcSetMapCenter()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// 已知经纬度设置地图中心点
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        public void Setlnglat(double lng,double lat)
        {
            // Formatting with the current culture matches the double.TryParse in button2_Click, so
            // values written here parse back.
            textBoxlat.Text = lat+"";
            textBoxlng.Text = lng + "";

        }

        /// <summary>
        /// 在地图获取中心点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            ServerPushEventArgs parms = new ServerPushEventArgs();
            // The chosen city's name; empty when no city is chosen.
            parms.Parms.Add("city", cmbCity.Text);
            if (OnGetMapCenter != null)
            {
                OnGetMapCenter(this, parms);

            }


        }
        /// <summary>
        /// 设置中心点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {

            double lat, lng;
            // An empty or non-numeric box, for example "abc", shows the failure message, and
            // nothing is saved or raised.
            if (!double.TryParse(textBoxlat.Text, out lat) || !double.TryParse(textBoxlng.Text, out lng))
            {
                MessageBox.Show("中心点设置失败！");
                return;
            }
            // Load always selects an item, and DropDownList style allows no free text, so
            // SelectedItem holds a ListItem here. Its ValueMember is the level, for example 12 for
            // "市级、县级".
            int level = ((ListItem)(cmblevel.SelectedItem)).ValueMember;

            // If the save returns false, UserInfo and listeners are left unchanged.
            bool result = Xml_UserPwd.SetMapConfig(lat, lng, level);
            if (result)
            {
                //更新
                if (DataManager.dataManager.UserInfo != null)
                {
                    // Updating the shared UserInfo lets other code read the new center without
                    // reloading the configuration. The level is not copied into UserInfo here.
                    DataManager.dataManager.UserInfo.centerlat = lat;
                    DataManager.dataManager.UserInfo.centerlng = lng;
                }
                MapCenterEventArgs mp = new MapCenterEventArgs();
                mp.lat = lat;
                mp.lng = lng;
                mp.level = level;
                if (OnsetCenterSessce != null)
                {
                    OnsetCenterSessce(this, mp);
 
                }

            }
            else
            {
                MessageBox.Show("中心点设置失败！");
            }

        }

        private void UcSetMapCenter_Load(object sender, EventArgs e)
        {
            service = new GPSData_WebService();
            service.Url = DataManager.ConfigManager.WebServiceUrl;
            //初始化级别
            ListItem m5 = new ListItem("全国", 5);
            cmblevel.Items.Add(m5);
            ListItem m8 = new ListItem("省级", 8);
            cmblevel.Items.Add(m8);
            ListItem m12 = new ListItem("市级、县级", 12);
            cmblevel.Items.Add(m12);
            ListItem m16 = new ListItem("街道级", 16);
            cmblevel.Items.Add(m16);
            // Display already comes from ListItem.ToString, since Items is filled directly with no
            // DataSource.
            cmblevel.ValueMember = "ValueMember";
            cmblevel.DisplayMember = "DisplayMember";
            // Index 2 (level 12) stays chosen when the saved maplevel is not 5, 8, 12 or 16. A
            // saved level of 10, for example, shows "市级、县级".
            cmblevel.SelectedIndex = 2;
            // This leaves no city chosen, so the change handler returns early at index -1 and does
            // not overwrite the coordinates.
            cmbCity.SelectedItem = null;
            //初始化石家庄
            textBoxlng.Text = "114.516787";
            textBoxlat.Text = "38.049592";
            textnote.Text = "石家庄";
            // When UserInfo is null, a fresh UserEntity supplies the level and center shown below.
            UserEntity userConfig = new UserEntity();
            if (dataManager.UserInfo != null)
            {
                userConfig = dataManager.UserInfo;
            }
            switch (userConfig.maplevel)
            {
                case 5:
                    cmblevel.SelectedIndex = 0;
                    break;
                case 8:
                    cmblevel.SelectedIndex = 1;
                    break;
                case 12:
                    cmblevel.SelectedIndex = 2;
                    break;
                case 16:
                    cmblevel.SelectedIndex = 3;
                    break;             
            }
            // These overwrite the preset coordinates set above, while textnote keeps "石家庄".
            textBoxlng.Text = userConfig.centerlng.ToString();
            textBoxlat.Text = userConfig.centerlat.ToString();


        }
        /// <summary>
        /// 选择城市后填入中心点经纬度
        /// </summary>
        private void cmbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cmbCity.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            textnote.Text = cmbCity.SelectedItem.ToString();
            // Each case number is a position in the designer's cmbCity list. Reordering that list
            // without reordering these cases puts the wrong city's coordinates in the boxes.
            switch (index)
            {
                case 0:
                    //石家庄
                    textBoxlng.Text = "114.516787";
                    textBoxlat.Text = "38.049592";
                    break;
                case 1:
                    //邯郸
                    textBoxlng.Text = "114.496665";
                    textBoxlat.Text = "36.616829";
                    break;
                case 2:
                    //邢台
                    textBoxlng.Text = "114.512674";
                    textBoxlat.Text = "37.077693";
                    break;
                case 3:
                    //张家口
                    textBoxlng.Text = "114.895424";
                    textBoxlat.Text = "40.818707";
                    break;
                case 4:
                    //唐山
                    textBoxlng.Text = "118.185897";
                    textBoxlat.Text = "39.657126";
                    break;
                case 5:
                    //保定
                    textBoxlng.Text = "115.484568";
                    textBoxlat.Text = "38.872269";
                    break;

                case 6:
                    //秦皇岛
                    textBoxlng.Text = "119.583805";
                    textBoxlat.Text = "39.961529";
                    break;
                case 7:
                    //承德
                    textBoxlng.Text = "117.982819";
                    textBoxlat.Text = "40.983521";
                    break;
                case 8:
                    //廊坊
                    textBoxlng.Text = "116.720822";
                    textBoxlat.Text = "39.544532";
                    break;
                case 9:
                    //沧州
                    textBoxlng.Text = "116.857536";
                    textBoxlat.Text = "38.312185";
                    break;
                case 10:
                    //衡水 
                    textBoxlng.Text = "115.702045";
                    textBoxlat.Text = "37.733823";
                    break;


            }


        }

        /// <summary>
        /// Only the listeners are notified, with the button's EventArgs. The boxes keep whatever
        /// the user last entered.
        /// </summary>
        private void butcancel_Click(object sender, EventArgs e)
        {
            if (oncancel != null)
            {
                oncancel(this, e);

            }

        }

    }
}
