/* Stand-in for js/DragUpload.js, which no package registry serves: the one function that the client library calls,
   DragUpload(elementId, onFile). Files dropped on the element are read as data URLs, and onFile(event, file) runs for
   each with the FileReader as this (this.result is the data URL). */
function DragUpload(elementId, onFile) {
    $("#" + elementId).on("dragover", function (e) {
        e.preventDefault();
    }).on("drop", function (e) {
        e.preventDefault();
        var files = e.originalEvent.dataTransfer ? e.originalEvent.dataTransfer.files : [];
        $.each(files, function (i, file) {
            var reader = new FileReader();
            reader.onload = function (loaded) { onFile.call(reader, loaded, file); };
            reader.readAsDataURL(file);
        });
    });
}
