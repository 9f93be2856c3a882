using java.util;
using main;

namespace form
{
    /** アプリ本体画面 */
    public partial class GameForm : MyFormBase
    {
        /** タッチ点の開始位置を記録。　*/
        internal int[][] TDownPo = JTool.MakeArray<int[][]>(new int[] { 4, 4 });

        // タッチによるカメラ操作に関する値。
        /// <summary>
        /// Slide speed set on release from the drag samples; the vertical motion goes in the Z
        /// component.
        /// </summary>
        internal Vector3D touchCameraSpeed_ = new Vector3D();
        internal Vector3D touchCameraDecimal_ = new Vector3D();
        /// <summary>
        /// Recent drag deltas as int[2] {dx, dy}, newest at index 0, at most five kept.
        /// </summary>
        internal FastVector touchCameraPoint_ = new FastVector();

        private int[] getScaleRange_tmp = new int[2];

        public int select_ = -1;

        /** コンストラクタ。　*/
        public GameForm() : base(2)
        {
            apdat_ = AppData.GetInstance();
            canvas_ = Canvas.GetInstance();
            formMan_ = FormManager.GetInstance();
        }
    }
}
