/*
 * Defines a callback signature that hands listeners the sender and a list of image data models.
 */
namespace TeldeRex.Common.DataBase
{
    using System.Collections.Generic;
    using TeldeRex.ObjectModel.ProjectModels;

    public delegate void AllImageUploaded(object sender, List<ImageDataModel> listImagesPath);
}
