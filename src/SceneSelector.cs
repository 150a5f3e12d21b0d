using System.Collections.Generic;
using System.Windows.Forms;

namespace color_it_gui
{
    /// <summary>
    /// Represents a scene selector.
    /// </summary>
    public partial class SceneSelector : ComboBox
    {
        public SceneSelector()
        {
            InitializeComponent();
        }

        private List<SceneField> scenes;
        public void setScenes(List<SceneField> scenes)
        {
            this.scenes = scenes;
            Items.Clear();
            // The "(None)" row shifts every index by one. selectedScene gives -1 for None and -2
            // when nothing is selected.
            Items.Add("(None)");
            foreach (SceneField scene in this.scenes)
            {
                Items.Add(scene.Name);
            }
        }

        /// <summary>
        /// Obtain selected scene index.
        /// </summary>
        public int selectedScene()
        {
            return this.SelectedIndex - 1;
        }

        /// <summary>
        /// Select a scene by index.
        /// </summary>
        public void selectScene(int sceneNo)
        {
            // sceneNo -1 selects "(None)".
            this.SelectedIndex = sceneNo + 1;
        }
    }
}
