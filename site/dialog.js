// Closes a dialog page and reloads the page that opened it.
function closeDialog(msg) {
    if (window.opener) {
        window.opener.location.href = window.opener.location.href;
    }
    window.close();
}
