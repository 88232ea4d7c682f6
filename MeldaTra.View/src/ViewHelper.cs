/*
 * Reports whether a toolbar item is pressed or checked by dispatching on the sender's runtime type
 * name.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace MeldaTra.View
{
    class ViewHelper
    {
        /// <summary>
        /// 传入控件返回其是否被点击
        /// </summary>
        public static bool GetState(object sender)
        {
            bool state = false;
            Type ty = sender.GetType();
            // Matches the exact type name, so a subclass of either item, or any other sender,
            // falls through and returns false.
            switch (ty.Name)
            {
                case "BarLargeButtonItem":
                    BarLargeButtonItem btn = sender as BarLargeButtonItem;
                    if (btn != null)
                        state = btn.Down;
                    break;
                case "BarCheckItem":
                    BarCheckItem box = sender as BarCheckItem;
                    if (box != null)
                        state = box.Checked;
                    break;
            }
            return state;
        }
    }
}
