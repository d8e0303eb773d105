/*
 * Registers Ninject bindings for the configuration storage types. IGuid resolves to
 * MyGuidConverter, and each other listed type, including every action subclass, resolves to
 * itself, so the kernel constructs it and fills its constructor dependencies.
 */
using InfoLib.Extensions;
using Ninject.Modules;

namespace InfoLib.ConfigStorage
{
    public class StorageConfigModule : NinjectModule
    {
        #region Overrides of NinjectModule

        public override void Load()
        {
            // Constructors that ask for IGuid, such as StorageToggleSoundAction's, receive a
            // MyGuidConverter.
            Bind<IGuid>().To<MyGuidConverter>();
            Bind<Storage>().ToSelf();
            Bind<StorageParser>().ToSelf();
            Bind<StorageScenario>().ToSelf();
            Bind<StorageImage>().ToSelf();
            Bind<StorageAction>().ToSelf();
            Bind<StorageShowImageAction>().ToSelf();
			Bind<StorageHideImageAction>().ToSelf();
			Bind<StorageRotateImageLeftAction>().ToSelf();
			Bind<StorageRotateImageRightAction>().ToSelf();
			Bind<StorageRotateImageUpAction>().ToSelf();
			Bind<StorageRotateImageDownAction>().ToSelf();
			Bind<StorageEnableSoundAction>().ToSelf();
			Bind<StorageDisableSoundAction>().ToSelf();
			Bind<StorageToggleSoundAction>().ToSelf();
			Bind<StorageGotoAction>().ToSelf();
        }

        #endregion
    }
}
