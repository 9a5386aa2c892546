/*
 * Base of the status styles: TryUpdate asks CanUpdate about the node's object, runs UpdateStyle
 * when the answer is yes, and returns that answer. The default UpdateStyle picks a 16-pixel theme
 * icon named from the object's engine ID, its object type and the subclass's StatusName.
 * Superposed defaults to false.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public abstract class StatusStyleUpdator : IStatusStyleUpdator
    {
        protected abstract bool CanUpdate(SEMObjectBase targetObject);
        protected abstract string StatusName { get; }

        public virtual bool TryUpdate(StyleUpdateContext context)
        {
            var targetObject = context.Target.EditingObject;
            bool canUpdate = this.CanUpdate(targetObject);
            if (canUpdate)
            {
                this.UpdateStyle(context);
            }

            return canUpdate;
        }

        protected virtual void UpdateStyle(StyleUpdateContext context)
        {
            var navigatorNode = context.Target;
            var targetObject = context.Target.EditingObject;
            string imageName = this.GetImageName(targetObject);
            int imageIndex = context.Theme.GetPixel16ImageIndex(imageName);
            // The image indexes are written only when the theme's index differs. The normal and
            // selected images both get it, so selecting the node does not change the icon.
            if (imageIndex != navigatorNode.ImageIndex)
            {
                navigatorNode.ImageIndex = navigatorNode.SelectedImageIndex = imageIndex;
            }
        }

        protected virtual string GetImageName(SEMObjectBase targetObject)
        {
            // For example, engine ID 3, object type Campaign and status Paused give
            // "3_Campaign_Paused_16".
            return string.Format("{0}_{1}_{2}_16", targetObject.SearchEngineID, targetObject.ObjectType, this.StatusName);
        }


        #region IStatusStyleUpdator Members

        public virtual bool Superposed
        {
            get { return false; }
        }

        #endregion
    }
}
