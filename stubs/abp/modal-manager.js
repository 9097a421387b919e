/* Stand-in for ABP's client-side modal manager, which no registry serves: opens a modal page in a dialog,
   posts its form with fetch and, on success (the pages answer 204), closes it and calls onResult's callbacks. */
var abp = window.abp || (window.abp = {});

abp.ModalManager = function (url) {
    var callbacks = [];

    this.onResult = function (callback) {
        callbacks.push(callback);
    };

    this.open = function (args) {
        fetch(url + '?' + new URLSearchParams(args)).then(function (response) {
            return response.text();
        }).then(function (html) {
            var dialog = document.createElement('dialog');
            dialog.innerHTML = html;
            dialog.addEventListener('close', function () { dialog.remove(); });
            var form = dialog.querySelector('form');
            form.addEventListener('submit', function (e) {
                e.preventDefault();
                fetch(url, { method: 'POST', body: new FormData(form) }).then(function (response) {
                    if (!response.ok) {
                        alert(response.status + ' ' + response.statusText);
                        return;
                    }
                    dialog.close();
                    callbacks.forEach(function (callback) { callback(); });
                });
            });
            document.body.appendChild(dialog);
            dialog.showModal();
        });
    };
};
