/*
 * Applies translated text to DevExpress form parts and changes fonts across open forms. For each
 * control, the base provider handles it first. Component forms then get their ribbon items, pages
 * and groups updated, plus the bar items of any BarManager in their component container. Layout
 * controls get their layout items updated. The static font methods start from the application's
 * open forms and walk each control tree. Along the way they set fonts on buttons, grid columns,
 * toolbars and popup menu items.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using SysaLix.MultiLanguage;
using System.Drawing;
using System.Windows.Forms;

namespace SysaLix.ApplicationFramework.Forms
{
    public class LanguageFormProvider : DefaultLanguageFormProvider
    {
        protected override void LoadControlResourceInternal(LanguageManager languageManager, LanguageResource resource, string keyPrefix, Control control, ToolTip toolTip = null)
        {
            // The base call runs first, so every control still gets the default handling before
            // the DevExpress-specific additions below.
            base.LoadControlResourceInternal(languageManager, resource, keyPrefix, control, toolTip);

            if (control is IComponentForm formBase)
            {
                // A ribbon form takes both paths: its ribbon is handled here and then its
                // container's bar managers on the next call.
                if (formBase is RibbonForm ribbonForm)
                {
                    LoadRibbonFormResource(ribbonForm, languageManager, resource, keyPrefix);
                }
                LoadFormResource(formBase, languageManager, resource, keyPrefix);
            }
            else if (control is LayoutControl layoutControl)
            {
                // Because this is an else-if, a control that implements IComponentForm is never
                // also treated as a LayoutControl here.
                UpdateControlText(layoutControl, languageManager, resource, keyPrefix);
            }
        }

        /// <summary>
        /// 加载 RibbonForm 的资源
        /// </summary>
        /// <param name="ribbonForm">RibbonForm 窗体</param>
        /// <param name="languageManager"></param>
        /// <param name="resource"></param>
        /// <param name="keyPrefix"></param>
        private void LoadRibbonFormResource(RibbonForm ribbonForm, LanguageManager languageManager, LanguageResource resource, string keyPrefix)
        {
            // Ribbon items are matched through their "Caption" property, while pages and groups
            // below go through plain UpdateText.
            foreach (BarItem item in ribbonForm.Ribbon.Items)
            {
                languageManager.UpdateTextWithPropertyName(resource, keyPrefix, item, "Caption");
            }
            foreach (RibbonPage page in ribbonForm.Ribbon.Pages)
            {
                languageManager.UpdateText(resource, keyPrefix, page);
                // Groups are reached only through their page, so every group of every page is
                // updated after that page.
                foreach (RibbonPageGroup group in page.Groups)
                {
                    languageManager.UpdateText(resource, keyPrefix, group);
                }
            }
        }
        /// <summary>
        /// 更新窗体中 组件的文本
        /// </summary>
        /// <param name="form">具备IComponentForm的窗体</param>
        /// <param name="languageManager">语言管理者</param>
        /// <param name="resource">语言资源</param>
        /// <param name="keyPrefix">key 前缀</param>
        private void LoadFormResource(IComponentForm form, LanguageManager languageManager, LanguageResource resource, string keyPrefix)
        {
            // A form without a component container is left unchanged; GetContainer is called again
            // below for the loop.
            if (form.GetContainer() == null) return;

            foreach (var item in form.GetContainer().Components)
            {
                // Only BarManager components are looked at; other components in the container are
                // skipped.
                if (item is BarManager barManager)
                {
                    foreach (BarItem barItem in barManager.Items)
                    {
                        languageManager.UpdateText(resource, keyPrefix, barItem);
                    }
                }
            }
        }
        private void UpdateControlText(LayoutControl layoutControl, LanguageManager languageManager, LanguageResource resource, string keyPrefix)
        {
            foreach (var item in layoutControl.Items)
            {
                // Only entries that are LayoutItem get text; other kinds of layout entries in
                // Items are skipped.
                if (item is LayoutItem layoutItem)
                {
                    languageManager.UpdateText(resource, keyPrefix, layoutItem);
                }
            }
        }

        #region 修改窗体字体
        /// <summary>
        /// Only forms open at the time of the call are changed; forms opened afterwards keep their
        /// own font.
        /// </summary>
        public static void ChangeFormFont(Font font)
        {
            foreach (Form form in Application.OpenForms)
            {
                ChangeFont(form, font);
            }
        }

        public static void ChangeFont(Control control, Font font)
        {
            // A component form's bars and popup menus are handled before its child controls.
            if (control is IComponentForm componentForm)
            {
                ChangeFont4FormComponents(componentForm, font);
            }

            foreach (Control sub in control.Controls)
            {
                // Buttons and grids get the font directly and are not descended into; any other
                // child is walked recursively. For example, a panel holding a button is not
                // changed itself, but its button gets the font.
                if (sub is SimpleButton sb)
                {
                    sb.Font = font;
                }
                else if (sub is GridControl gc)
                {
                    // Only a grid whose default view is a GridView is changed; other view types
                    // are left as they are.
                    if (gc.DefaultView is GridView gView)
                    {
                        foreach (GridColumn item in gView.Columns)
                        {
                            // Headers get a bold font of the same family and size, so a 9-point
                            // regular font gives 9-point bold headers. UseFont is set so these
                            // appearances take precedence over inherited settings.
                            item.AppearanceHeader.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                            item.AppearanceHeader.Options.UseFont = true;
                            item.AppearanceCell.Font = font;
                            item.AppearanceCell.Options.UseFont = true;
                        }
                    }
                }
                else
                {
                    ChangeFont(sub, font);
                }
            }
        }

        private static void ChangeFont4FormComponents(IComponentForm form, Font font)
        {
            // As in LoadFormResource, a form without a component container has no bar managers
            // or popup menus to change.
            if (form.GetContainer() == null) return;
            foreach (var item in form.GetContainer().Components)
            {
                if (item is BarManager barManager)
                {
                    // All four states get the same font, so text does not switch font when
                    // hovered, pressed or disabled.
                    foreach (DevExpress.XtraBars.Bar bar in barManager.Bars)
                    {
                        bar.BarAppearance.Disabled.Font = font;
                        bar.BarAppearance.Disabled.Options.UseFont = true;
                        bar.BarAppearance.Hovered.Font = font;
                        bar.BarAppearance.Hovered.Options.UseFont = true;
                        bar.BarAppearance.Normal.Font = font;
                        bar.BarAppearance.Normal.Options.UseFont = true;
                        bar.BarAppearance.Pressed.Font = font;
                        bar.BarAppearance.Pressed.Options.UseFont = true;
                    }
                }
                if (item is PopupMenu popupMenu)
                {
                    // The font is set on the item behind each link, so the item shows it wherever
                    // else it is linked too.
                    foreach (DevExpress.XtraBars.BarItemLink link in popupMenu.ItemLinks)
                    {
                        link.Item.ItemAppearance.Disabled.Font = font;
                        link.Item.ItemAppearance.Disabled.Options.UseFont = true;
                        link.Item.ItemAppearance.Hovered.Font = font;
                        link.Item.ItemAppearance.Hovered.Options.UseFont = true;
                        link.Item.ItemAppearance.Normal.Font = font;
                        link.Item.ItemAppearance.Normal.Options.UseFont = true;
                        link.Item.ItemAppearance.Pressed.Font = font;
                        link.Item.ItemAppearance.Pressed.Options.UseFont = true;
                    }
                }
            }
        }
        #endregion
    }
}
