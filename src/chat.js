document.addEventListener("DOMContentLoaded", function () {
    var box = document.body.appendChild(document.createElement("div"));
    box.innerHTML = '<ul></ul><input><button type="button">Send</button>';
    var input = box.children[1];
    box.lastChild.onclick = function () {
        if (input.value) {
            box.firstChild.appendChild(document.createElement("li")).textContent = input.value;
            input.value = "";
        }
    };
});
