/*
 * Defines a callback signature in this namespace that hands listeners the sender and a list of
 * image data models.
 */
namespace TeldeRex.LocalControls
{
    using System.Collections.Generic;
    using TeldeRex.ObjectModel.ProjectModels;
    public delegate void AllImageUploaded(object sender, List<ImageDataModel> listImagesPath);
}
